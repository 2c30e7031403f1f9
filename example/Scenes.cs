// The menu scenes, laid out as their scene files would hold them.
using UnityEngine;
using static Layout;

static class Scenes
{
	/// <summary>
	/// Set from the reset argument. FirstScreen hands it to DeleteAllKeys and then clears it, so
	/// only the first FirstScreen load after start sees true.
	/// </summary>
	public static bool reset;

	/// <summary>
	/// Menus take build indices 0 to 4, and levels take BuildIndex's values. Area 2 level 3 becomes
	/// index 17, named Area2_Level3.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterScene(0, "FirstScreen", FirstScreen);
		Engine.RegisterScene(1, "Language", Language);
		Engine.RegisterScene(2, "SelectArea", SelectArea);
		Engine.RegisterScene(3, "LevelScene", LevelScene);
		Engine.RegisterScene(4, "Help", Help);
		for (int area = 1; area <= 2; area++)
			for (int level = 1; level <= 10; level++)
			{
				// The copies are needed because a for loop has one variable for all its
				// iterations. Without them every lambda would see the final values, area 3 and
				// level 11.
				int a = area, l = level;
				Engine.RegisterScene(Levels.BuildIndex(a, l), "Area" + a + "_Level" + l, () => Levels.Lay(a, l));
			}
	}

	static void FirstScreen()
	{
		GameObject settings = Obj("Settings");
		settings.AddComponent<DeleteAllKeys>().deleteAllKeys = reset;
		settings.AddComponent<SetDefaultValues>();
		reset = false;

		// scaled: false leaves the crash overlay out of AdjustGUI's list, unlike every other image
		// here.
		GUITexture overlay = Image("CrashOverlay", "crash_overlay", 0, 0, 480, 320, scaled: false);
		CrashEffect crash = overlay.gameObject.AddComponent<CrashEffect>();
		crash.crashEffect = Prefab("CrashEffect");
		crash.winffect = Prefab("WinEffect");

		GUITexture language = Image("Language", "flag_english", 420, 270, 48, 40);
		language.gameObject.AddComponent<FirstScreenLanguageButton>().LanguageTexture = Tex("flag_english", "flag_french");
		GUITexture loading = Image("Loading", "loading", 190, 140, 100, 40, false);
		// The Play button also gets ZoomingGUIButtons; both buttons show the same hidden Loading
		// image.
		SceneButton("Play", "play", 180, 120, 120, 60, "SelectArea", loading).gameObject.AddComponent<ZoomingGUIButtons>();
		SceneButton("HelpButton", "help", 10, 10, 60, 40, "Help", loading);
		Finish();
	}

	static void Language()
	{
		GUIText title = Text("Title", "", 140, 290);
		GUITexture glow = Image("Glow", "language_glow", 0, 0, 110, 70);
		string[] flags = { "English", "French" };
		for (int i = 0; i < flags.Length; i++)
		{
			// One shared Glow image serves both flags. MyNumber 0 is English and 1 is French, the
			// same indices setLanguageStrings takes. The flags sit at x 110 and 270.
			GUITexture flag = Image(flags[i], "flag_" + flags[i].ToLowerInvariant(), 110 + 160 * i, 130, 100, 60);
			LanguageSceneButtonGlow button = flag.gameObject.AddComponent<LanguageSceneButtonGlow>();
			button.GlowButton = glow;
			button.MyNumber = i;
			button.SelectLangText = title;
		}
		// Passing null makes SceneButton use the Back button's own image as its loading texture.
		SceneButton("Back", "back", 10, 10, 60, 40, "FirstScreen", null);
		Finish();
	}

	static void SelectArea()
	{
		GUIText title = Text("Title", "", 170, 290);
		GUITexture loading = Image("Loading", "loading", 190, 140, 100, 40, false);
		for (int area = 1; area <= 2; area++)
		{
			string name = "area" + area;
			// The area buttons sit at x 60 and 260 and start with their locked texture.
			SelectAeraScript button = Image("Area" + area, name + "_lock_normal", 60 + 200 * (area - 1), 100, 160, 120)
				.gameObject.AddComponent<SelectAeraScript>();
			button.AreaValue = area;
			// Area 1 gives 4 and area 2 gives 14, each one less than the area's first level index.
			button.thisAreaValue = Levels.BuildIndex(area, 0);
			button.Next_Scene_Name = "LevelScene";
			button.selectAeraTexture = Tex(name + "_glow", name + "_normal");
			button.lockSelectAreaTexture = Tex(name + "_lock_glow", name + "_lock_normal");
			button.LoadingTexture = loading;
			button.selectArea = title;
		}
		SceneButton("Back", "back", 10, 10, 60, 40, "FirstScreen", loading);
		Finish();
	}

	static void LevelScene()
	{
		GUIText title = Text("Title", "", 170, 300);
		GUIText tiltText = Text("TiltText", "", 330, 40);
		GUIText touchText = Text("TouchText", "", 410, 40);
		GUITexture tilt = Image("Tilt", "selected", 340, 50, 40, 40);
		GUITexture touch = Image("Touch", "unselected", 420, 50, 40, 40);
		TiltControlButtonScripts tiltButton = tilt.gameObject.AddComponent<TiltControlButtonScripts>();
		// Both control buttons share the selected and unselected textures; Tilt starts selected
		// and Touch unselected.
		tiltButton.CorrectTexture = Tex("selected");
		tiltButton.WrongTexture = Tex("unselected");
		tiltButton.TouchGUITexture = touch;
		TouchControlButtonScripts touchButton = touch.gameObject.AddComponent<TouchControlButtonScripts>();
		touchButton.CorrectTexture = Tex("selected");
		touchButton.WrongTexture = Tex("unselected");
		touchButton.TiltGUITexture = tilt;
		touchButton.selectLevelGuiText = title;
		touchButton.tiltControlText = tiltText;
		touchButton.TouchControlText = touchText;

		GUITexture loading = Image("Loading", "loading", 190, 140, 100, 40, false);
		for (int level = 1; level <= 10; level++)
		{
			// Ten buttons in a grid of five columns and two rows. Level 7 has column 6 % 5 = 1, so
			// x 125, and row 6 / 5 = 1, so y 100.
			LevelOpeningScript button = Image("Level" + level, "level_lock_normal", 40 + 85 * ((level - 1) % 5), 190 - 90 * ((level - 1) / 5), 60, 60)
				.gameObject.AddComponent<LevelOpeningScript>();
			button.LevelValue = level;
			button.levelTexture_Normal = Tex("level_normal");
			button.levelTexture_Glow = Tex("level_glow");
			button.lock_levelTexture_Normal = Tex("level_lock_normal");
			button.lock_levelTexture_Glow = Tex("level_lock_glow");
			button.levelTexture_Star_1 = Tex("level_star_1");
			button.levelTexture_Star_2 = Tex("level_star_2");
			button.levelTexture_Star_3 = Tex("level_star_3");
			button.LoadingTexture = loading;
		}
		SceneButton("Back", "back", 10, 10, 60, 40, "SelectArea", loading);
		Finish();
	}

	static void Help()
	{
		HelpControlsButtonScript controls = Image("Controls", "controls_tilt_normal", 380, 250, 90, 50)
			.gameObject.AddComponent<HelpControlsButtonScript>();
		controls.HelpTitle_GUIText = Text("Title", "", 150, 300);
		controls.Help4_GUIText = Text("Help4Text", "", 260, 110);
		controls.Help4_GUITexture = Image("Help4Image", "help_tilt", 180, 90, 64, 64);
		controls.ArrowTexture = Tex("help_arrows");
		controls.TiltTexture = Tex("help_tilt");
		controls.tiltNormal = Tex("controls_tilt_normal");
		controls.tiltglow = Tex("controls_tilt_glow");
		controls.touchNormal = Tex("controls_touch_normal");
		controls.touchglow = Tex("controls_touch_glow");
		controls.accleraterGuiText = Text("AccelerateText", "", 60, 250);
		controls.BrakeGuiText = Text("BrakeText", "", 60, 210);
		controls.gareGuitext = Text("GearText", "", 60, 170);
		HelpBack back = Image("Back", "back_normal", 10, 10, 60, 40).gameObject.AddComponent<HelpBack>();
		back.textureNormal = Tex("back_normal");
		back.textureGlow = Tex("back_glow");
		// As in every menu scene, Finish runs last so the AdjustGUI lists every element laid out
		// above.
		Finish();
	}
}
