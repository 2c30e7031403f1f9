/*
 * Restarts the current scene. Press plays the click sound and unlocks the next level if this one
 * was completed. It also calls the ad bridge and the parking script's disablingTexture, resets
 * time and shows a loading texture for three seconds. Release reloads the scene.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]
public class RestartScript : MonoBehaviour
{
	public RestartScript()
	{
	}
	public Texture2D[] RestarButtonTexture;
	public ParkingColliderScript parkingcollider_Script;
	public GUITexture LoadingTexture;
	public virtual IEnumerator OnMouseDown()
	{
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CLICKBUTTON);
		if (parkingcollider_Script.levelCompleteFlag1)
		{
			parkingcollider_Script.UnlockAnotherLevel(false, true);
		}
		JCBridge.EnableRemoveAdButton(false);
		GetComponent<GUITexture>().texture = RestarButtonTexture[0];
		parkingcollider_Script.disablingTexture(false, false, true);
		// Resumes time before the scaled-time wait; at timeScale 0 the wait would not finish.
		Time.timeScale = 1;
		LoadingTexture.enabled = true;
		yield return new WaitForSeconds(3);
		LoadingTexture.enabled = false;
	}
	public virtual void  OnMouseUp()
	{
		GetComponent<GUITexture>().texture = RestarButtonTexture[1];
		Application.LoadLevel(Application.loadedLevel);
	}
}
