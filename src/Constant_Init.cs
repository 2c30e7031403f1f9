/*
 * Game-wide values shared between scripts: the game state, the touch buttons' drive and steer input
 * (-1 to 1), the selected language index and the paused flag.
 */
[System.Serializable]
public class Constant_Init
{
	public static int gameState;
	public static float HorizontalKey;
	public static float SteerValue;
	public static int SelectLanguage;
	public static bool gamePaused;
}
