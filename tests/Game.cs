using System;
using System.Diagnostics;
using System.IO;

// Runs the example as a player would: arguments, a PlayerPrefs file holding the given lines, typed
// commands on standard input; gives back what it printed.
static class Game
{
	public const string Level2Open = "A-1=0\nA-1-L-1=3\nA-1-L-2=0\nIsFirstTime=0\n";
	public const string ToLevel2 = "click Play\nclick Area1\nclick Level2";
	public const string FourBars = "enter Car parkingBarCollider\nenter Car parkingBarCollider\nenter Car parkingBarCollider\nenter Car parkingBarCollider";
	public const string Park = FourBars + "\nenter Car Parking_Place_Inside_Collider\nwait 14";

	// The commands in level 2 of area 1, which shows no help overlay.
	public static string Level2(string commands, string prefs = Level2Open, string args = "")
	{
		return Run(ToLevel2 + "\n" + commands, prefs, args);
	}

	public static string Run(string commands, string prefs = "", string args = "", string lang = "en_US.UTF-8")
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, prefs);
		ProcessStartInfo start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false
		};
		start.ArgumentList.Add(Path.Combine(AppContext.BaseDirectory, "Example.dll"));
		foreach (string arg in args.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			start.ArgumentList.Add(arg);
		start.Environment["PLAYERPREFS_FILE"] = file;
		start.Environment["LANG"] = lang;
		start.Environment.Remove("LC_ALL");
		start.Environment.Remove("LC_MESSAGES");
		using (Process game = Process.Start(start))
		{
			game.StandardInput.WriteLine(commands);
			game.StandardInput.Close();
			string output = game.StandardOutput.ReadToEnd();
			game.WaitForExit();
			File.Delete(file);
			return output;
		}
	}
}
