/*
 * Drives the built game in a new process through Game.Run and Game.Level2, feeding typed commands
 * and matching the printed lines. Each run gets its own temporary prefs file, so no test sees
 * another's saved state. Most tests start in level 2 of area 1, which shows no help overlay.
 * Values come back from get in command order, and screens come back from show.
 */
using System;
using Xunit;

public class LevelTests
{
	[Fact]
	public void TheHelpOverlayNearlyStopsTimeUntilItIsTapped()
	{
		string output = Game.Run("click Play\nclick Area1\nclick Level1\nwait 1\nshow\nclick HelpOverlay\nwait 1\nshow");
		// Each show's output is taken to begin with this scene header, so shows[1] holds the first
		// show, still under the overlay, and shows[2] the one after the tap.
		string[] shows = output.Split("scene Area1_Level1 5");

		Assert.Contains("Time: \"\"", shows[1]);
		Assert.Contains("HelpOverlay: help_overlay", shows[1]);
		Assert.Contains("Time: \" 0 : 30 : 50\"", shows[2]);
		Assert.DoesNotContain("HelpOverlay", shows[2]);
	}

	[Fact]
	public void TheKeyboardSteersDrivesAndBrakesTheCar()
	{
		string output = Game.Level2("key Vertical 1\nkey Horizontal 0.5\nwait 1\nget FrontLeftWheel WheelCollider.steerAngle\nget FrontLeftWheel WheelCollider.motorTorque\n"
			+ "get Body Transform.localEulerAngles\nget Body AudioSource.pitch\nget MainCamera Camera.fieldOfView\nget FrontLeftTyre Transform.position\n"
			+ "key Vertical -1\nwait 0.02\nget BackLeftWheel WheelCollider.brakeTorque");

		// The values follow the order of the get commands: steer 30 for Horizontal 0.5, motor
		// torque, body tilt, engine pitch, field of view and tyre position. Last comes the rear
		// brake torque after Vertical turns to -1 for one 0.02 s frame.
		Assert.EndsWith("30\n69.60557\n(357.5, 0, 0)\n0.5\n75\n(-0.8, 0.35, 1.3)\n100000000\n", output);
	}

	[Fact]
	public void OnAPhoneTiltAndTheTouchButtonsSteerAndDrive()
	{
		string tilt = Game.Level2("tilt 0.25\ntouch Accelerate\nwait 0.1\nget FrontLeftWheel WheelCollider.steerAngle\nget FrontLeftWheel WheelCollider.motorTorque\nshow\n"
			+ "untouch Accelerate\nwait 0.2\nget FrontLeftWheel WheelCollider.motorTorque", args: "mobile");
		string touch = Game.Run("click Play\nclick Area1\nclick Touch\nclick Level2\ntouch Left\nwait 0.1\nget FrontLeftWheel WheelCollider.steerAngle", Game.Level2Open, "mobile");

		// Tilt 0.25 steers to 15 where the keyboard's 0.5 gave 30, and the Left button gives -60.
		// The accelerate torque matches the keyboard's, and lifting the finger brings it to 0
		// within 0.2 s.
		Assert.Contains("15\n69.60557\n", tilt);
		Assert.Contains("Accelerate: accelerate_glow", tilt);
		Assert.EndsWith("\n0\n", tilt);
		Assert.EndsWith("\n-60\n", touch);
	}

	[Fact]
	public void TheGearButtonSwitchesBetweenDriveAndReverse()
	{
		string output = Game.Level2("click Gear\nshow\nget MainCamera SmoothFollow.takingReverse\nkey Vertical 1\nwait 0.1\nget FrontLeftWheel WheelCollider.motorTorque\nclick Gear\nshow");

		Assert.Contains("Gear: gear_reverse", output);
		// Reverse gives the drive torque with its sign flipped, once takingReverse is True.
		Assert.Contains("True\n-69.60557\n", output);
		// Searching only after the reverse torque proves the drive image returns on the second
		// click.
		Assert.Contains("Gear: gear_drive", output.Substring(output.IndexOf("-69.6")));
	}

	[Fact]
	public void TheViewButtonSwitchesBetweenTwoCameraHeightsAndDistances()
	{
		string output = Game.Level2("click View\nget MainCamera SmoothFollow.height\nget MainCamera SmoothFollow.distance\nshow\n"
			+ "click View\nget MainCamera SmoothFollow.height\nget MainCamera SmoothFollow.distance\nshow");

		// The first click gives height 12 and distance 3 with the top image; the second gives 5
		// and 7, and the normal image is looked for only after them.
		Assert.Contains("12\n3\n", output);
		Assert.Contains("View: view_top", output);
		Assert.Contains("5\n7\n", output);
		Assert.Contains("View: view_normal", output.Substring(output.IndexOf("5\n7\n")));
	}

	[Fact]
	public void TheArrowAimsAtTheParkingPlaceAndTheBarShowsNearIt()
	{
		string output = Game.Level2("wait 0.02\nget Arrow Transform.eulerAngles\nenter Car ArrowDisablingParK_Collider\nget Arrow GameObject.activeSelf\nshow\n"
			+ "enter Car parkingBarCollider\nenter Car parkingBarCollider\nenter Car parkingBarCollider\nshow\n"
			+ "exit Car parkingBarCollider\nexit Car parkingBarCollider\nexit Car parkingBarCollider\nshow\nexit Car ArrowDisablingParK_Collider\nget Arrow GameObject.activeSelf");
		string[] shows = output.Split("scene Area1_Level2 6");

		// The arrow's angles are read one frame in; entering the arrow zone then hides it.
		Assert.Contains("(9.74, 344.05, 0)\nFalse\n", output);
		// shows[1] follows the arrow zone alone, shows[2] three bar zones and shows[3] leaving
		// them. So the bar grows from a 10 wide orange one to a 227.2 wide green one, then goes.
		Assert.Contains("ParkingBar: bar_orange 400 580 10 20", shows[1]);
		Assert.Contains("ParkingBar: bar_green 389.2 580 227.2 20", shows[2]);
		Assert.DoesNotContain("ParkingBar", shows[3]);
		Assert.EndsWith("True\n", output);
	}

	[Fact]
	public void ParkingStraightCompletesTheLevelAndOpensTheNext()
	{
		string output = Game.Level2("wait 3\n" + Game.FourBars + "\nenter Car Parking_Place_Inside_Collider\nwait 2.5\nshow\nwait 12\nshow\nget WinEffect(Clone) Transform.position\nprefs");
		string last = Game.Run("click Play\nclick Area1\nclick Level10\n" + Game.Park + "\nprefs", "A-1=0\nA-1-L-10=0\nIsFirstTime=0\n");

		Assert.Contains("Message: \" Parked Successfully\"", output);
		Assert.Contains("ResultText: \" Level Completed\"", output);
		Assert.Contains("TimeTakenLabel: \" Time Taken\"", output);
		Assert.Contains("BestTime: \"0 : 2 : 52\"", output);
		Assert.Contains("Star3: star", output);
		Assert.Contains("Next: next_normal", output);
		Assert.Contains("ads: interstitial", output);
		// Finishing level 2 stores 3 for it, opens level 3 at 0 and saves the best time in three
		// keys. Finishing level 10 is expected to open area 2 and its first level.
		Assert.Contains("(0, 2.5, 0)\nA-1=0\nA-1-L-1=3\nA-1-L-2=3\nA-1-L-3=0\nA1-L2-best-min=0\nA1-L2-best-monosec=52\nA1-L2-best-sec=2\n", output);
		Assert.Contains("A-1-L-10=3\nA-2=0\nA-2-L-1=0\n", last);
	}

	[Fact]
	public void CrashingShakesTheCameraAndEndsTheGame()
	{
		string output = Game.Level2("enter Car Collider\nwait 0.1\nget CrashEffect(Clone) Transform.position\nget MainCamera iTween.time\nwait 6\nshow\n"
			+ "enter MainCamera Collider\nget MainCamera Rotate_Camer.enabled");

		// The crash effect appears at (0, 2.5, 0) and the camera shake lasts 0.6 s. Six seconds
		// later the Game Over screen offers Menu and Restart but no Next.
		Assert.Contains("(0, 2.5, 0)\n0.6\n", output);
		Assert.Contains("ResultText: \" Game Over\"", output);
		Assert.Contains("Menu: menu_normal", output);
		Assert.Contains("Restart: restart_normal", output);
		Assert.DoesNotContain("Next:", output);
		Assert.EndsWith("True\n", output);
	}

	[Fact]
	public void WhenTimeRunsOutTheOverlayBlinksAndTheTimeUpScreenOffersRetry()
	{
		string output = Game.Level2("wait 50.5\nshow\nwait 0.26\nshow\nwait 14\nshow\nclick Retry");
		string[] shows = output.Split("scene Area1_Level2 6");

		Assert.Contains("Time: \" 0 : 5 : 75\"", shows[1]);
		// Shows taken 0.26 s apart must differ in whether CrashOverlay is drawn, which is what
		// makes it blink.
		Assert.NotEqual(shows[1].Contains("CrashOverlay"), shows[2].Contains("CrashOverlay"));
		Assert.Contains("ResultText: \" Time Up\"", shows[3]);
		Assert.Contains("YouLose: \" You Lose\"", shows[3]);
		Assert.Contains("Retry: retry_normal", shows[3]);
		// Retry reloads the same level, so the output ends with that scene's start-up lines.
		Assert.EndsWith("scene: Area1_Level2\nsound: engine_start\nlog: LevelOpeningScript.Level = 2\nsound: engine\n", output);
	}

	[Fact]
	public void PauseStopsTheClockUntilResume()
	{
		string output = Game.Level2("wait 1\nclick Pause\nwait 1\nshow\nclick Resume\nwait 1\nshow");
		string[] shows = output.Split("scene Area1_Level2 6");

		Assert.Contains("ResultText: \" Paused\"", shows[1]);
		Assert.Contains("Resume: resume_normal", shows[1]);
		// shows[2] comes a second after Resume, with no Result elements left.
		Assert.Contains("Time: \" 0 : 29 : 100\"", shows[2]);
		Assert.DoesNotContain("Result", shows[2]);
	}

	[Fact]
	public void ResultButtonsReloadTheLevelLoadTheNextOrGoToTheMenu()
	{
		string output = Game.Level2(Game.Park + "\nclick Restart\n" + Game.Park + "\nclick Next\nclick Pause\nclick Menu");

		// Searching after the win-effect log checks that Restart reloads level 2. Next then loads
		// level 3, and Menu from the pause screen returns to FirstScreen.
		Assert.Contains("scene: Area1_Level2", output.Substring(output.IndexOf("log: WinEffect")));
		Assert.Contains("scene: Area1_Level3", output);
		Assert.EndsWith("scene: FirstScreen\nlog: Constant_Init.SelectLanguage  0\n", output);
	}

	[Fact]
	public void SoundsPlayByKey()
	{
		string output = Game.Level2("enter Car Collider\nwait 1.1");

		Assert.Contains("scene: Area1_Level2\nsound: engine_start\n", output);
		// A crash plays hit, followed by engine_power_down.
		Assert.Contains("sound: hit\nsound: engine_power_down\n", output);
	}
}
