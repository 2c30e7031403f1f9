/*
 * A scene-change button. Press and release swap textures and press plays the click sound. A
 * completed click loads levelname ("FirstScene" unless set) and shows a loading texture for two
 * seconds.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]
public class To_Load_Scene : MonoBehaviour
{
	public To_Load_Scene()
	{
		levelname = "FirstScene";
	}
	public Texture2D[] texture;
	public string levelname;
	public GUITexture LoadingGuiTexture;
	public virtual void  OnMouseDown()
	{
		GetComponent<GUITexture>().texture = texture[0];
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CLICKBUTTON);
	}
	public virtual void  OnMouseUp()
	{
		GetComponent<GUITexture>().texture = texture[1];
	}
	/// <summary>
	/// Only a release over the button triggers the load, so the press alone changes the texture.
	/// </summary>
	public virtual IEnumerator OnMouseUpAsButton()
	{
		JCBridge.EnableRemoveAdButton(false);
		Application.LoadLevel(levelname);
		LoadingGuiTexture.enabled = true;
		yield return new WaitForSeconds(2);
		LoadingGuiTexture.enabled = false;
	}
}
