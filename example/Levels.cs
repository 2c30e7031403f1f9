// The level scenes: build index 5 to 14 for area 1 and 15 to 24 for area 2, one layout for all,
// with the field values that each level's scene file would hold.
using UnityEngine;
using static Layout;

static class Levels
{
	/// <summary>
	/// Maps a level to its build index. Area 1 level 1 gives 4 + 0 + 1 = 5, and area 2 level 10
	/// gives 4 + 10 + 10 = 24. Level 0 gives the index just before an area's first level (4 or 14),
	/// which the area buttons in Scenes use.
	/// </summary>
	public static int BuildIndex(int area, int level)
	{
		return 4 + 10 * (area - 1) + level;
	}

	/// <summary>
	/// Lay builds the whole scene first and wires it afterwards. Every GUI element is created
	/// before Finish, so that Finish lists it in the AdjustGUI. Finish's AdjustGUI is then handed
	/// to the parking, bar, star and message scripts, so that wiring must come after Finish.
	/// </summary>
	public static void Lay(int area, int level)
	{
		// The world: the car at heading 0, its wheels and tyres, the parking place ahead.
		GameObject car = Obj("Car", 0, 0.5f, 0);
		// The car carries the Player tag, and the camera carries the MainCamera tag, which is what
		// Camera.main looks for.
		car.tag = "Player";
		car.AddComponent<Rigidbody>();
		PlayerCar_Script player = car.AddComponent<PlayerCar_Script>();
		ParkingColliderScript parking = car.AddComponent<ParkingColliderScript>();
		parkingBarScript bar = car.AddComponent<parkingBarScript>();
		Obj("Body", 0, 0.5f, 0).AddComponent<AccelerationEffect>().carEffect = Clip("engine");
		string[] wheels = { "FrontLeft", "FrontRight", "BackLeft", "BackRight" };
		WheelCollider[] colliders = new WheelCollider[4];
		for (int i = 0; i < 4; i++)
		{
			// Even indices are left wheels at x -0.8, odd ones right at x 0.8; indices 0 and 1 are
			// front at z 1.3, 2 and 3 back at z -1.3. The order matches the names array and the
			// colliders[0..3] wiring below.
			colliders[i] = Obj(wheels[i] + "Wheel", i % 2 == 0 ? -0.8f : 0.8f, 0.5f, i < 2 ? 1.3f : -1.3f).AddComponent<WheelCollider>();
			colliders[i].radius = 0.35f;
			colliders[i].suspensionDistance = 0.2f;
			// Each tyre object sits at the origin and is tied to the collider of the same index.
			Obj(wheels[i] + "Tyre").AddComponent<WheelAlignment_Script>().CorrespondingCollider = colliders[i];
		}
		// The place moves with the level. (level + area) % 3 is 0, 1 or 2, which gives x = -4, 0
		// or 4. Area 1 level 1 gives (2 % 3) = 2, so x 4 and z 15; area 1 level 2 gives 0, so x -4
		// and z 16.
		GameObject place = Obj("ParkingPlace", 4 * ((level + area) % 3) - 4, 0, 14 + level);
		GameObject arrow = Obj("Arrow", 0, 2.5f, 2);
		arrow.AddComponent<ArrowScript>().target = place.transform;

		// The start position, 5 up and 7 behind the car, equals the normal view's height and
		// distance set on the view button below.
		GameObject cameraObj = Obj("MainCamera", 0, 5, -7);
		cameraObj.tag = "MainCamera";
		cameraObj.AddComponent<Camera>();
		AudioSource cameraAudio = cameraObj.AddComponent<AudioSource>();
		cameraAudio.clip = Clip("city_traffic");
		SmoothFollow follow = cameraObj.AddComponent<SmoothFollow>();
		follow.target = car.transform;
		RotateAroundAnObject orbit = cameraObj.AddComponent<RotateAroundAnObject>();
		orbit.target = car.transform;
		// Both orbit scripts start disabled. CamerScript and the parking script are given
		// references to them.
		orbit.enabled = false;
		Rotate_Camer reverseOrbit = cameraObj.AddComponent<Rotate_Camer>();
		reverseOrbit.target = car.transform;
		reverseOrbit.levelWiseRotateValue = 20;
		reverseOrbit.enabled = false;
		CamerScript cameraTurn = cameraObj.AddComponent<CamerScript>();
		cameraTurn.RotateAroundScript = orbit;
		cameraTurn.Rotate_CamerScript = reverseOrbit;

		// The screen during the drive.
		GUITexture parkingBar = Image("ParkingBar", "bar_orange", 200, 290, 5, 10);
		// The bar object starts inactive. The player, parking and bar scripts all receive this
		// same object.
		parkingBar.gameObject.SetActive(false);
		// number: true puts the time in AdjustGUI's number-text list instead of the string-text
		// list.
		GUIText time = Text("Time", "", 200, 300, number: true);
		GUITexture timeRunner = Image("TimeRunner", "time_runner_empty", 10, 285, 60, 25);
		GUIText message = Text("Message", "", 170, 280, false);
		GUITexture[] stars = new GUITexture[3];
		decreasingWidthScript[] starGrowth = new decreasingWidthScript[3];
		for (int i = 0; i < 3; i++)
		{
			// The three stars start hidden, side by side at x 200, 230 and 260.
			stars[i] = Image("Star" + (i + 1), "star", 200 + 30 * i, 200, 25, 25, false);
			starGrowth[i] = stars[i].gameObject.AddComponent<decreasingWidthScript>();
		}
		GUITexture pause = Image("Pause", "pause_normal", 440, 280, 32, 32);
		GUITexture gear = Image("Gear", "gear_drive", 10, 120, 48, 48);
		GUITexture view = Image("View", "view_normal", 440, 200, 32, 32);
		GUITexture brake = Image("Brake", "brake_normal", 10, 10, 64, 64);
		// The brake script is added here so that the GetComponent when wiring the player finds it.
		brake.gameObject.AddComponent<BrakeButtonScript>();
		GUITexture accelerate = Image("Accelerate", "accelerate_normal", 400, 10, 64, 64);
		GUITexture left = Image("Left", "left_normal", 100, 10, 64, 64);
		GUITexture right = Image("Right", "right_normal", 180, 10, 64, 64);

		// The result screen, hidden until it is needed.
		GUITexture result = Image("Result", "result_background", 90, 40, 300, 240, false);
		GUIText resultText = Text("ResultText", "", 240, 250, false);
		GUIText timeTaken = Text("TimeTakenLabel", "", 0, 150, false);
		GUIText bestTimeLabel = Text("BestTimeLabel", "", 0, 120, false);
		// BestTime is the only number text on the result screen; the labels around it are string
		// texts.
		GUIText bestTime = Text("BestTime", "", 250, 120, false, true);
		GUIText youLose = Text("YouLose", "", 0, 190, false);
		GUITexture loading = Image("Loading", "loading", 190, 140, 100, 40, false);
		// The five result buttons share one inset and all start hidden.
		GUITexture menu = Image("Menu", "menu_normal", 0, 56, 48, 48, false);
		GUITexture retry = Image("Retry", "retry_normal", 0, 56, 48, 48, false);
		GUITexture next = Image("Next", "next_normal", 0, 56, 48, 48, false);
		GUITexture restart = Image("Restart", "restart_normal", 0, 56, 48, 48, false);
		GUITexture resume = Image("Resume", "resume_normal", 0, 56, 48, 48, false);
		// The help overlay covers the whole 480 x 320 layout and is shown at start.
		GUITexture help = Image("HelpOverlay", "help_overlay", 0, 0, 480, 320);
		GUIText tapToContinue = Text("TapToContinue", "Tap to continue", 180, 40, false);
		// Finish has to follow the last Image or Text call; an element made after it would not be
		// in this scene's AdjustGUI.
		AdjustGUI adjust = Finish();

		// The gear image gets the script that switches drive and reverse. Its textures are in the
		// order reverse, drive, and the image starts on gear_drive.
		player.derivingScript = gear.gameObject.AddComponent<Deriving_And_Taking_Reverse>();
		player.derivingScript.smooth_followScript = follow;
		player.derivingScript.textures = Tex("gear_reverse", "gear_drive");
		player.brakeScript = brake.GetComponent<BrakeButtonScript>();
		player.parkingColliderScript = parking;
		// Each chained assignment gives the player and parking scripts the same collider object.
		player.FrontLeftWheel = parking.FrontLeftWheel = colliders[0];
		player.FrontRightWheel = parking.FrontRightWheel = colliders[1];
		player.BackLeftWheel = parking.BackLeftWheel = colliders[2];
		player.BackRightWheel = parking.BackRightWheel = colliders[3];
		player.GearRatio = new float[] { 4.31f, 2.71f, 1.88f, 1.41f, 1.13f, 0.93f };
		player.arrowGameObject = arrow;
		player.MainCamera_audioSource = cameraAudio;
		player.parkingBarGameObject = parkingBar.gameObject;

		parking.adjustguiscr = adjust;
		parking.RotateAroundScript = orbit;
		parking.smoothfollow = follow;
		parking.Camer_rotate_in_reversr_directionScript = reverseOrbit;
		parking.decreaseStar1Width = starGrowth[0];
		parking.decreaseStar2Width = starGrowth[1];
		parking.decreaseStar3Width = starGrowth[2];
		parking.PlayerCar = player;
		parking.GuiTextUp_DownScript = message.gameObject.AddComponent<GuiTextUp_Down>();
		parking.GuiTextUp_DownScript.adjustGui = adjust;
		parking.time_Guitext = time;
		parking.BextTimeText = bestTimeLabel;
		parking.CurrentTimeText = timeTaken;
		parking.you_looseText = youLose;
		parking.levelORcrashedOrTimeOver_BG = result;
		parking.for_Pu_LC_TU_GO = resultText;
		// Four textures, in the order game_over, paused, level_complete, time_up.
		parking.gameOver_PauseLevel_Compelete_TimeUpTextures = Tex("game_over", "paused", "level_complete", "time_up");
		parking.MenuButton = menu;
		parking.RetryButton = retry;
		parking.NextLevleButton = next;
		parking.RestartButton = restart;
		parking.ResumeButton = resume;
		parking.bestTime = bestTime;
		parking.Star1 = stars[0];
		parking.Star2 = stars[1];
		parking.Star3 = stars[2];
		// These timer, star and angle values are the same for every level; only the keys and help
		// flag below depend on the level.
		parking.min = 0;
		parking.sec = 30;
		parking.monosec = 100;
		parking.reintiliazetheValueofSec = 59;
		// The keys are unique per level, so each level keeps its own best time. Area 2 level 3
		// gives A2-L3-best-min, A2-L3-best-sec and A2-L3-best-monosec.
		string keys = "A" + area + "-L" + level + "-best-";
		parking.levelWise_minuteKeys = keys + "min";
		parking.levelWise_secondsKeys = keys + "sec";
		parking.levelWise_monoSeconds = keys + "monosec";
		parking.threeStar_sec_value = 10;
		parking.twoStar_sec_value = 20;
		parking.oneStar_sec_value = 30;
		parking.rotateValue1 = 0;
		parking.rotateValue2 = 30;
		parking.rotateValue3 = 150;
		parking.rotateValue4 = 210;
		parking.rotateValue5 = 330;
		parking.rotateValue6 = 360;
		parking.PlayerCarTransform = car.transform;
		parking.mainCamera_audioSource = cameraAudio;
		parking.timeRunnerGuiTexture = timeRunner;
		parking.timeRunner1 = Tex("time_runner_1");
		parking.timeRunner2 = Tex("time_runner_2");
		parking.timeRunner3 = Tex("time_runner_3");
		parking.timeRunnerempty = Tex("time_runner_empty");
		parking.ParkingBarGuiTexture = parkingBar;
		parking.parkingbar_Script = bar;
		parking.barGameObject = parkingBar.gameObject;

		// The bar script gets the same inactive bar object and image as the parking script, plus
		// the green texture.
		bar.adjustGui = adjust;
		bar.barGameObject = parkingBar.gameObject;
		bar.ParkingBarGuiTexture = parkingBar;
		bar.barGreen = Tex("bar_green");
		bar.ParkingCollider_Script = parking;

		// Each star's script gets the scene's AdjustGUI.
		foreach (decreasingWidthScript growth in starGrowth)
			growth.adjust = adjust;

		changingCameraDirection viewButton = view.gameObject.AddComponent<changingCameraDirection>();
		viewButton.smooth_followScript = follow;
		viewButton.textures = Tex("view_top", "view_normal");
		// The top view uses height 12 and distance 3. The normal view uses 5 and 7, matching the
		// camera's start position.
		viewButton.heightT_V = 12;
		viewButton.distanceT_V = 3;
		viewButton.heightN_V = 5;
		viewButton.distanceN_V = 7;

		// The touch buttons live on their own object and only hold references to the four drive
		// images and their glow textures.
		controlbuttons touchButtons = Obj("TouchButtons").AddComponent<controlbuttons>();
		touchButtons.brake_button = brake;
		touchButtons.accelerate_button = accelerate;
		touchButtons.LeftArrowButton = left;
		touchButtons.RightArrowButton = right;
		touchButtons.brake_buttonglow = Tex("brake_glow");
		touchButtons.accelerate_buttonglow = Tex("accelerate_glow");
		touchButtons.leftSideButton_glow = Tex("left_glow");
		touchButtons.RightSideButton_glow = Tex("right_glow");

		PauseButton pauseButton = pause.gameObject.AddComponent<PauseButton>();
		pauseButton.PauseButtonTexture = Tex("pause_glow", "pause_normal");
		pauseButton.parkingcollider_Script = parking;
		MainMenuScript menuButton = menu.gameObject.AddComponent<MainMenuScript>();
		menuButton.MainMenuButtonTexture = Tex("menu_glow", "menu_normal");
		menuButton.FirstSceneName = "FirstScreen";
		menuButton.LoadingTexture = loading;
		RetryScript retryButton = retry.gameObject.AddComponent<RetryScript>();
		retryButton.RetryButtonTexture = Tex("retry_glow", "retry_normal");
		retryButton.parkingcollider_Script = parking;
		retryButton.LoadingTexture = loading;
		NextLevleButton nextButton = next.gameObject.AddComponent<NextLevleButton>();
		nextButton.NextLevelButton_Textures = Tex("next_glow", "next_normal");
		nextButton.LoadingTexture = loading;
		RestartScript restartButton = restart.gameObject.AddComponent<RestartScript>();
		restartButton.RestarButtonTexture = Tex("restart_glow", "restart_normal");
		restartButton.parkingcollider_Script = parking;
		restartButton.LoadingTexture = loading;
		// Unlike the other result buttons, Resume is given no loading texture.
		ResumeScript resumeButton = resume.gameObject.AddComponent<ResumeScript>();
		resumeButton.ResumeButtonTexture = Tex("resume_glow", "resume_normal");
		resumeButton.parkingcollider_Script = parking;

		HelpScreen helpScreen = help.gameObject.AddComponent<HelpScreen>();
		// The help flag is set only for level 1 of each area.
		helpScreen.helpFlagLevelWise = level == 1;
		helpScreen.Tap_To_Continue = tapToContinue;
	}
}
