/*
 * Reloads the current scene on press and shows a loading texture for three seconds. Only after
 * that wait does it set the pressed texture and call disablingTexture with its first flag.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]
public class RetryScript : MonoBehaviour
{
	public RetryScript()
	{
	}
	public Texture2D[] RetryButtonTexture;
	public ParkingColliderScript parkingcollider_Script;
	public GUITexture LoadingTexture;
	public virtual IEnumerator OnMouseDown()
	{
		JCBridge.EnableRemoveAdButton(false);
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CLICKBUTTON);
		Application.LoadLevel(Application.loadedLevel);
		LoadingTexture.enabled = true;
		yield return new WaitForSeconds(3);
		LoadingTexture.enabled = false;
		GetComponent<GUITexture>().texture = RetryButtonTexture[0];
		parkingcollider_Script.disablingTexture(true, false, false);
	}
	public virtual void  OnMouseUp()
	{
		GetComponent<GUITexture>().texture = RetryButtonTexture[1];
	}
}
