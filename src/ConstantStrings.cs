/*
 * The texts that the scripts show, in English until setLanguageStrings picks a language: 0 English,
 * 1 French. setSystemLanguage takes the language index from the device's language.
 */
using UnityEngine;

[System.Serializable]
public class ConstantStrings
{
	/// <summary>
	/// These texts are static, so every script shares one set and sees a language change on its
	/// next read.
	/// </summary>
	public static string LevelCompleted;
	public static string TimeUp;
	public static string GameOver;
	public static string Pause_String;
	public static string crashed;
	public static string ParkedSuccessfully;
	public static string SelectArea;
	public static string selectLevel;
	public static string TiltControl;
	public static string TouchControl;
	public static string BestTime;
	public static string TimeTaken;
	public static string youLoose;
	public static string Area;
	public static string Level;
	public static string selectLanguage;
	public static string HelpText_1;
	public static string HelpText_2;
	public static string HelpText_3;
	public static string HelpText_4;
	public static string HelpText_5;
	public static string HelpText_6;
	public static string HelpText_7;

	/// <summary>
	/// Runs before the first use of any member, so the texts are English until
	/// setLanguageStrings(1) is called.
	/// </summary>
	static ConstantStrings()
	{
		setLanguageStrings(0);
	}

	/// <summary>
	/// Only 1 selects French; 0 and any other value give English.
	/// </summary>
	public static void setLanguageStrings(int language)
	{
		if (language == 1)
		{
			LevelCompleted = "Niveau terminé";
			TimeUp = "Temps écoulé";
			GameOver = "Partie terminée";
			Pause_String = "Pause";
			crashed = "Accident !";
			ParkedSuccessfully = "Garé avec succès";
			SelectArea = "Choisissez une zone";
			selectLevel = "Choisissez un niveau";
			TiltControl = "Inclinaison";
			TouchControl = "Tactile";
			BestTime = "Meilleur temps";
			TimeTaken = "Temps mis";
			youLoose = "Vous avez perdu";
			// Area and Level end with a space, so a number appended directly reads as "Zone 2" or
			// "Area 2".
			Area = "Zone ";
			Level = "Niveau ";
			selectLanguage = "Choisissez la langue";
			HelpText_1 = "Accélérer";
			HelpText_2 = "Freiner";
			HelpText_3 = "Marche avant / arrière";
			HelpText_4 = "Direction tactile";
			HelpText_5 = "Direction par inclinaison";
			HelpText_6 = "Inclinez l'appareil pour tourner";
			HelpText_7 = "Touchez les flèches pour tourner";
		}
		else
		{
			LevelCompleted = "Level Completed";
			TimeUp = "Time Up";
			GameOver = "Game Over";
			Pause_String = "Paused";
			crashed = "Crashed!";
			ParkedSuccessfully = "Parked Successfully";
			SelectArea = "Select Area";
			selectLevel = "Select Level";
			TiltControl = "Tilt";
			TouchControl = "Touch";
			BestTime = "Best Time";
			TimeTaken = "Time Taken";
			youLoose = "You Lose";
			Area = "Area ";
			Level = "Level ";
			selectLanguage = "Select Language";
			HelpText_1 = "Accelerate";
			HelpText_2 = "Brake";
			HelpText_3 = "Drive / Reverse";
			HelpText_4 = "Touch Steering";
			HelpText_5 = "Tilt Steering";
			HelpText_6 = "Tilt the device to steer";
			HelpText_7 = "Touch the arrows to steer";
		}
	}

	/// <summary>
	/// Only the index in Constant_Init changes, to 1 for French and 0 for every other system
	/// language. The texts stay as they are until setLanguageStrings is called with it.
	/// </summary>
	public static void setSystemLanguage()
	{
		if (Application.systemLanguage == SystemLanguage.French)
			Constant_Init.SelectLanguage = 1;
		else
			Constant_Init.SelectLanguage = 0;
	}
}
