/*
 * A clickable GUI button that switches between drive and reverse. Each click plays the click
 * sound, flips the state flags, tells the follow camera whether to look from the opposite side,
 * and swaps the button texture.
 */
using System;
using UnityEngine;

[Serializable]
public class Deriving_And_Taking_Reverse : MonoBehaviour
{
	public SmoothFollow smooth_followScript;
	public Texture2D[] textures;
	public bool driveFlag = true;
	public bool reverseFlag;
	public bool flag;
	public bool flag1 = true;

	public virtual void OnMouseDown()
	{
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CLICKBUTTON);

	    // Each click leaves flag1 and flag opposite each other, so the two branches alternate.
	    // textures[0] marks reverse and textures[1] marks drive.
	    if (flag1)
	    {
	        flag1 = false;
	        flag = true;
	        reverseFlag = true;
	        driveFlag = false;
	        smooth_followScript.takingReverse = true;
	        GetComponent<GUITexture>().texture = textures[0];
	    }
	    else if (flag)
	    {
	        flag = false;
	        flag1 = true;
	        driveFlag = true;
	        reverseFlag = false;
	        smooth_followScript.takingReverse = false;
	        GetComponent<GUITexture>().texture = textures[1];
	    }
	}

	public virtual void Main()
	{
	}
}
