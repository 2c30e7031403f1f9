/*
 * Switches control mode 1 to 2 and swaps the textures; other modes are left alone. Start fills the
 * three labels from ConstantStrings.
 */
using System;

using UnityEngine;

[Serializable]
public class TouchControlButtonScripts : MonoBehaviour
{
	public TouchControlButtonScripts()
	{
	}
	public Texture2D CorrectTexture;
	public Texture2D WrongTexture;
	public GUITexture TiltGUITexture;
	public GUIText selectLevelGuiText;
	public GUIText tiltControlText;
	public GUIText TouchControlText;
	public virtual void  Start()
	{
		selectLevelGuiText.text = ConstantStrings.selectLevel;
		tiltControlText.text = ConstantStrings.TiltControl;
		TouchControlText.text = ConstantStrings.TouchControl;
	}
	/// <summary>
	/// Mode 0 is never changed here, so keyboard control stays until the tilt button is used.
	/// </summary>
	public virtual void  OnMouseDown()
	{
		if (PlayerCar_Script.MobileControls == 1)
		{
			PlayerCar_Script.MobileControls = 2;
			TiltGUITexture.texture = WrongTexture;
			GetComponent<GUITexture>().texture = CorrectTexture;
		}
	}
}
