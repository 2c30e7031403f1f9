/*
 * The type of WheelAlignment_Script.w: a serializable holder with no members of its own.
 */
[System.Serializable]
public class Wheel
{
}
