/*
 * Help-screen button that fills in the helper labels and lets the player switch between tilt
 * steering (MobileControls 1) and touch-arrow steering (MobileControls 2). Start picks the title,
 * caption, picture and button texture for the current mode. A press applies the mode selected by
 * touchControlFlag and shows that mode's glow texture. Release shows the same mode's normal
 * texture and flips touchControlFlag, so the next press picks the other mode. The choice is
 * written to the static PlayerCar_Script.MobileControls, which SmoothFollow also reads.
 */
using System;
using UnityEngine;

[Serializable]
public class HelpControlsButtonScript : MonoBehaviour
{
	public GUIText HelpTitle_GUIText;
	public GUIText Help4_GUIText;
	public GUITexture Help4_GUITexture;
	public Texture2D ArrowTexture;
	public Texture2D TiltTexture;

	public Texture2D tiltNormal;
	public Texture2D tiltglow;
	public Texture2D touchNormal;
	public Texture2D touchglow;
	[NonSerialized]
	public static bool touchControlFlag = false;

	public GUIText accleraterGuiText;
	public GUIText BrakeGuiText;
	public GUIText gareGuitext;

	public virtual void Start()
	{
		accleraterGuiText.text = ConstantStrings.HelpText_1;
		BrakeGuiText.text =  ConstantStrings.HelpText_2;
		gareGuitext.text =  ConstantStrings.HelpText_3 ;

	    // Mode 0 matches neither branch, so the title, picture and button texture keep their scene
	    // values.
	    if (PlayerCar_Script.MobileControls == 1)
	    {

	        HelpTitle_GUIText.text = ConstantStrings.HelpText_5;
	        Help4_GUITexture.texture = TiltTexture;
	        Help4_GUIText.text = ConstantStrings.HelpText_6;
	        GetComponent<GUITexture>().texture = tiltNormal;
	    }
	    else if (PlayerCar_Script.MobileControls == 2)
	    {
	        HelpTitle_GUIText.text = ConstantStrings.HelpText_4;
	        Help4_GUITexture.texture = ArrowTexture;
	        // The touch caption is shifted 5 pixels left. The tilt branch of OnMouseDown shifts it
	        // 5 pixels right.
	        Help4_GUIText.pixelOffset = new Vector2(Help4_GUIText.pixelOffset.x - 5, Help4_GUIText.pixelOffset.y);
	        Help4_GUIText.text = ConstantStrings.HelpText_7;
	        GetComponent<GUITexture>().texture = touchNormal;
	    }
	}

	public virtual void OnMouseDown()
	{
	    if (touchControlFlag)
	    {
	        PlayerCar_Script.MobileControls = 1;
	        GetComponent<GUITexture>().texture = tiltglow;
	        HelpTitle_GUIText.text = ConstantStrings.HelpText_5;
	        Help4_GUITexture.texture = TiltTexture;
	        Help4_GUIText.text = ConstantStrings.HelpText_6;
	        GetComponent<GUITexture>().texture = tiltglow;

	        Help4_GUIText.pixelOffset = new Vector2(Help4_GUIText.pixelOffset.x + 5, Help4_GUIText.pixelOffset.y);
	    }
	    else
	    {
	        PlayerCar_Script.MobileControls = 2;
	        GetComponent<GUITexture>().texture = touchglow;
	        HelpTitle_GUIText.text = ConstantStrings.HelpText_4;
	        Help4_GUITexture.texture = ArrowTexture;
	        Help4_GUIText.pixelOffset = new Vector2(Help4_GUIText.pixelOffset.x - 5, Help4_GUIText.pixelOffset.y);
	        Help4_GUIText.text = ConstantStrings.HelpText_7;
	    }
	}

	/// <summary>
	/// For example, a press with the flag false applies touch with touchglow. This release then
	/// sets the flag true and shows touchNormal.
	/// </summary>
	public virtual void OnMouseUp()
	{
	    if (touchControlFlag)
	    {
	        touchControlFlag = false;
	        GetComponent<GUITexture>().texture = tiltNormal;
            
	    }
	    else
	    {
	        touchControlFlag = true;
	        GetComponent<GUITexture>().texture = touchNormal;
	    }
	}

	public virtual void Main()
	{
	}
}
