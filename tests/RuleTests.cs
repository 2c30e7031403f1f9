/*
 * Plays area 1 level 2 through Game.Level2, which takes a command script (Game.Park performs the
 * parking) and optional preference text built on Game.Level2Open, then checks parking, star
 * grading by time, best-time keeping, restart and gear choice. One test instead loads the scene by
 * hand through Engine so it can turn the level into a minute level.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class RuleTests
{
	[Fact]
	public void OnlyAStraightCarParks()
	{
		// A car turned 90 degrees must not win or open level 3, while one turned 180 degrees still
		// parks and opens it at 0.
		string across = Game.Level2("turn Car 90\n" + Game.Park + "\nshow\nprefs");
		string backwards = Game.Level2("turn Car 180\n" + Game.Park + "\nprefs");

		Assert.DoesNotContain("WinEffect", across);
		Assert.DoesNotContain("Result", across);
		Assert.DoesNotContain("A-1-L-3", across);
		Assert.Contains("A-1-L-3=0", backwards);
	}

	[Theory]
	[InlineData(24, "A-1-L-2=2", "Star2: star")]
	[InlineData(44, "A-1-L-2=1", "Star1: star")]
	public void StarsFollowTheTimeTaken(int secondsBeforeParking, string saved, string lastStar)
	{
		string output = Game.Level2("wait " + secondsBeforeParking + "\n" + Game.Park + "\nshow\nprefs");

		Assert.Contains(saved, output);
		Assert.Contains(lastStar, output);
		// The star count is read from the saved digit, so for "A-1-L-2=2" the next star, Star3,
		// must be absent.
		Assert.DoesNotContain("Star" + (int.Parse(saved.Substring(saved.Length - 1)) + 1) + ":", output);
	}

	[Fact]
	public void ASlowerRunKeepsTheBestTime()
	{
		// The saved best is 0 : 1 : 2 in min, sec, monosec order, so a ten-second run leaves both
		// the display and the keys unchanged.
		string output = Game.Level2("wait 10\n" + Game.Park + "\nshow\nprefs", Game.Level2Open + "A1-L2-best-min=0\nA1-L2-best-monosec=2\nA1-L2-best-sec=1\n");

		Assert.Contains("BestTime: \"0 : 1 : 2\"", output);
		Assert.Contains("A1-L2-best-min=0\nA1-L2-best-monosec=2\nA1-L2-best-sec=1\n", output);
	}

	[Fact]
	public void AMinuteLevelCountsItsLastMinuteAndSavesTheTimeUsedAcrossIt()
	{
		// Level 2 laid out as a minute level of 1 : 2 : 100; it rolls into its last minute after two
		// game seconds (four of real time), and the car parks about a game second later.
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.GetTempFileName());
		// The selected area and level must be set before the load so the scene knows which prefs
		// keys to use.
		SelectAeraScript.selectedArea = 1;
		LevelOpeningScript.Level = 2;
		Engine.RegisterScene(Levels.BuildIndex(1, 2), "Area1_Level2", () =>
		{
			Levels.Lay(1, 2);
			ParkingColliderScript minuteLevel = Engine.Find("Car").GetComponent<ParkingColliderScript>();
			minuteLevel.level_wise_minute_Flag = true;
			minuteLevel.min = 1;
			minuteLevel.sec = 2;
		});
		Application.LoadLevel(Levels.BuildIndex(1, 2));
		Engine.Settle();
		Engine.RunFrames(200);
		GameObject car = Engine.Find("Car");
		for (int i = 0; i < 4; i++)
			Engine.EnterTrigger(car, "parkingBarCollider");
		Engine.EnterTrigger(car, "Parking_Place_Inside_Collider");
		Engine.RunFrames(700);
		string best = Engine.Find("BestTime").GetComponent<GUIText>().text;
		// The -1 default makes a missing key fail the equality check instead of reading as zero.
		int savedSeconds = PlayerPrefs.GetInt("A1-L2-best-sec", -1);
		PlayerPrefs.DeleteAll();

		// Two seconds before the last minute plus about one after it give the three seconds saved.
		Assert.Equal("0 : 3 : 2", best);
		Assert.Equal(3, savedSeconds);
	}

	[Fact]
	public void RestartAfterCompletingClosesTheLevelItOpenedUnlessItHasStars()
	{
		// Restarting after a first completion sets level 3 back to -1, but a level already holding
		// 2 stars keeps them.
		string opened = Game.Level2(Game.Park + "\nclick Restart\nprefs");
		string played = Game.Level2(Game.Park + "\nclick Restart\nprefs", Game.Level2Open + "A-1-L-3=2\n");

		Assert.Contains("A-1-L-3=-1", opened);
		Assert.Contains("A-1-L-3=2", played);
	}

	[Fact]
	public void ShiftGearsPicksTheGearThatFitsTheWheelSpeed()
	{
		string output = Game.Level2("set FrontLeftWheel WheelCollider.rpm 500\nset FrontRightWheel WheelCollider.rpm 500\nwait 0.02\nget Car PlayerCar_Script.CurrentGear\n"
			+ "wait 0.02\nget Car PlayerCar_Script.CurrentGear\n"
			+ "set FrontLeftWheel WheelCollider.rpm 100\nset FrontRightWheel WheelCollider.rpm 100\nwait 0.02\nget Car PlayerCar_Script.CurrentGear");

		// Both front wheels at 500 rpm settle in gear 2 for two frames running, and dropping to
		// 100 rpm falls back to gear 0.
		Assert.EndsWith("\n2\n2\n0\n", output);
	}
}
