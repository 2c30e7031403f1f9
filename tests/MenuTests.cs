/*
 * Drives the menu screens through Game.Run, passing a newline-separated command script, optional
 * saved preference text and platform arguments, then searches the returned text for scene loads,
 * sprite names with their rectangles, translated titles and preference dumps. The saved keys
 * follow one scheme across the tests: SelectedLang picks the language (0 English, 1 French), and
 * area and level keys hold 0 when open and 1 to 3 for stars earned.
 */
using Xunit;

public class MenuTests
{
	[Fact]
	public void ResetOnAPhoneWipesProgressKeepsTheDefaultsAndSetsTilt()
	{
		// Reset on a phone should leave the first area and its first level open at 0 and keep
		// IsFirstTime, with the sound line directly after that block; the help screen then reports
		// tilt, the phone default.
		string output = Game.Run("prefs\nclick HelpButton\nshow", "A-1-L-2=3\nA-2=0\nSelectedLang=1\nIsFirstTime=0\n", "mobile reset");

		Assert.Contains("A-1=0\nA-1-L-1=0\nIsFirstTime=0\nsound:", output);
		Assert.Contains("Title: \"Tilt Steering\"", output);
	}

	[Fact]
	public void FirstScreenSpeaksTheSystemLanguageUnlessOneIsSaved()
	{
		// No language is saved here, so the fr_FR locale alone must make the menus French.
		string french = Game.Run("show\nclick Play\nshow\nclick Back\nclick Language", lang: "fr_FR.UTF-8");
		// A saved SelectedLang of 0 wins over the French locale.
		string saved = Game.Run("show", "SelectedLang=0\n", lang: "fr_FR.UTF-8");

		Assert.Contains("Language: flag_french", french);
		Assert.Contains("Title: \"Choisissez une zone\"", french);
		// Checking the end of the output proves the Language click was the last scene loaded.
		Assert.EndsWith("scene: Language\n", french);
		Assert.Contains("Language: flag_english", saved);
	}

	[Fact]
	public void ChoosingALanguageMovesTheGlowSwitchesTheTextsAndIsSaved()
	{
		string output = Game.Run("click Language\nshow\nclick French\nshow\nprefs\nclick Back\nshow\nclick HelpButton\nshow");

		// The glow keeps its y, width and height and only moves from x 220 to x 540 when French is
		// picked.
		Assert.Contains("Glow: language_glow 220 260 220 140", output);
		Assert.Contains("Glow: language_glow 540 260 220 140", output);
		Assert.Contains("Title: \"Choisissez la langue\"", output);
		Assert.Contains("SelectedLang=1", output);
		Assert.Contains("Language: flag_french", output);
		// The help text is still French after leaving the language screen, so the choice carries
		// across scenes.
		Assert.Contains("AccelerateText: \"Accélérer\"", output);
	}

	[Fact]
	public void MenuButtonsGlowWhilePressedClickAndLoadTheirScene()
	{
		string output = Game.Run("press HelpButton\nshow\nrelease HelpButton\npress Back\nshow\nrelease Back\nclick Play");

		// Releasing Back must play the click sound right before FirstScreen is requested.
		Assert.Contains("sound: click\nscene FirstScreen 0", output);
		Assert.Contains("HelpButton: help_glow", output);
		Assert.Contains("scene: Help", output);
		Assert.Contains("Back: back_glow", output);
		// Searching only after back_glow skips the FirstScreen shown at start-up.
		Assert.Contains("scene: FirstScreen", output.Substring(output.IndexOf("back_glow")));
		Assert.EndsWith("scene: SelectArea\n", output);
	}

	[Fact]
	public void AnOpenAreaLoadsItsLevelsAndALockedOneOnlyShowsItsLock()
	{
		// Area 2 has no saved key here, so it stays locked: pressing swaps in the lock glow and
		// releasing loads nothing.
		string locked = Game.Run("click Play\npress Area2\nshow\nrelease Area2\nshow");
		string open = Game.Run("click Play\nclick Area2\nclick Level1", "A-2=0\nA-2-L-1=0\n");

		Assert.Contains("Area2: area2_lock_glow", locked);
		Assert.Contains("Area2: area2_lock_normal", locked);
		Assert.DoesNotContain("scene: LevelScene", locked);
		Assert.Contains("scene: LevelScene", open);
		Assert.Contains("scene: Area2_Level1", open);
	}

	[Fact]
	public void LevelButtonsShowLocksAndStarsAndOnlyOpenOnesLoad()
	{
		// Level 1 has 3 stars, level 2 has 1 and level 3 has 0, so it is open but unplayed; level
		// 4 has no key, so it shows a lock and its click must load nothing.
		string output = Game.Run("click Play\nclick Area1\nshow\nclick Level4\nclick Level3", "A-1=0\nA-1-L-1=3\nA-1-L-2=1\nA-1-L-3=0\nIsFirstTime=0\n");

		Assert.Contains("Level1: level_star_3", output);
		Assert.Contains("Level2: level_star_1", output);
		Assert.Contains("Level3: level_normal", output);
		Assert.Contains("Level4: level_lock_normal", output);
		Assert.DoesNotContain("Area1_Level4", output);
		Assert.Contains("scene: Area1_Level3", output);
	}

	[Fact]
	public void OnAPhoneTheLevelSceneSwitchesBetweenTiltAndTouch()
	{
		string output = Game.Run("click Play\nclick Area1\nclick Touch\nshow\nclick Level1\nshow", args: "mobile");

		// Before Touch is picked, the level screen lists both steering texts with tilt as the
		// current mode.
		Assert.Contains("Title: \"Select Level\"\nTiltText: \"Tilt\"\nTouchText: \"Touch\"\nTilt: unselected", output);
		Assert.Contains("Touch: selected", output);
		Assert.Contains("Left: left_normal", output);
	}

	[Fact]
	public void HelpShowsTheCurrentSteeringAndAClickSwitchesHelpAndModeTogether()
	{
		string output = Game.Run("click HelpButton\nshow\nclick Controls\nshow\nget Controls PlayerCar_Script.MobileControls\nclick Back", args: "mobile");

		Assert.Contains("Title: \"Tilt Steering\"\nHelp4Text: \"Tilt the device to steer\"\nHelp4Image: help_tilt", output);
		Assert.Contains("Title: \"Touch Steering\"\nHelp4Text: \"Touch the arrows to steer\"\nHelp4Image: help_arrows", output);
		// The 2 printed between the Back line and the scene load is MobileControls after switching
		// to touch.
		Assert.Contains("Back: back_normal 20 20 120 80\n2\nscene: FirstScreen", output);
	}

	[Fact]
	public void TheLayoutIsScaledToTheScreen()
	{
		Assert.Contains("Play: play_normal 360 240 240 120\nHelpButton: help_normal 20 20 120 80", Game.Run("show"));
	}

	[Fact]
	public void PlayShrinksWhilePressedAndComesBackWhenThePointerLeaves()
	{
		string output = Game.Run("press Play\nshow\nleave Play\nshow");

		// Pressing shrinks Play from 240 by 120 to 231 by 116, about 96%, around the same corner;
		// leaving restores the size but keeps the glow sprite.
		Assert.Contains("Play: play_glow 360 240 231 116", output);
		Assert.Contains("Play: play_glow 360 240 240 120", output);
	}
}
