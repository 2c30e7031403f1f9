/*
 * Runs a first launch from an empty prefs file. Loading a scene whose object carries DeleteAllKeys
 * and SetDefaultValues must save only the area-one keys and IsFirstTime, each 0, and reset
 * MobileControls from 2 to 0.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class FirstLaunchTests
{
	[Fact]
	public void FreshPrefsOpenAreaOneAndItsFirstLevelAndSetKeyboardMode()
	{
		string prefs = Path.GetTempFileName();
		Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", prefs);
		PlayerCar_Script.MobileControls = 2;
		Engine.RegisterScene(0, "FirstScreen", () =>
		{
			GameObject settings = new GameObject("Settings");
			settings.AddComponent<DeleteAllKeys>();
			settings.AddComponent<SetDefaultValues>();
		});
		Application.LoadLevel(0);
		Engine.Settle();

		Assert.Equal(new[] { "A-1=0", "A-1-L-1=0", "IsFirstTime=0" }, File.ReadAllLines(prefs));
		Assert.Equal(0, PlayerCar_Script.MobileControls);
	}
}
