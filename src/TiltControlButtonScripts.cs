/*
 * Switches control mode 2 to 1 and swaps the two button textures. Pressing in any other mode does
 * nothing.
 */
using System;

using UnityEngine;

[Serializable]
public class TiltControlButtonScripts : MonoBehaviour
{
	public TiltControlButtonScripts()
	{
	}
	public Texture2D CorrectTexture;
	public Texture2D WrongTexture;
	public GUITexture TouchGUITexture;
	public virtual void  OnMouseDown()
	{
		if (PlayerCar_Script.MobileControls == 2)
		{
			PlayerCar_Script.MobileControls = 1;
			TouchGUITexture.texture = WrongTexture;
			GetComponent<GUITexture>().texture = CorrectTexture;
		}
	}
}
