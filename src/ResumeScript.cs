/*
 * Resumes a paused game. It restores the parking bar if the parking script's barflag is set,
 * resets timeScale to 1 and hides overlays via disablingTexture. Release hides this button.
 */
using System;

using UnityEngine;

[Serializable]
public class ResumeScript : MonoBehaviour
{
	public ResumeScript()
	{
	}
	public Texture2D[] ResumeButtonTexture;
	public ParkingColliderScript parkingcollider_Script;
	public virtual void  OnMouseDown()
	{
		if (parkingcollider_Script.barflag)
		{
			PlayerCar_Script.thisGameObject.parkingBarGameObject.SetActive(true);
		}
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CLICKBUTTON);
		GetComponent<GUITexture>().texture = ResumeButtonTexture[0];
		Time.timeScale = 1;
		parkingcollider_Script.disablingTexture(false, true, false);
		JCBridge.EnableRemoveAdButton(false);
	}
	public virtual void  OnMouseUp()
	{
		GetComponent<GUITexture>().texture = ResumeButtonTexture[1];
		// The button disables itself so it disappears after resuming.
		GetComponent<GUITexture>().enabled = false;
	}
}
