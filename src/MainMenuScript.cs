/*
 * Menu button that shows its pressed texture and plays the click sound on press. On release, it
 * hides the remove-ads button, restores its texture, loads the scene named FirstSceneName and
 * shows the loading texture for three seconds.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class MainMenuScript : MonoBehaviour
{
	public Texture2D[] MainMenuButtonTexture;

	public string FirstSceneName = "FirstScene";

	public GUITexture LoadingTexture;

	public virtual void OnMouseDown()
	{
	    GetComponent<GUITexture>().texture = MainMenuButtonTexture[0];
	    AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CLICKBUTTON);
	}

	public virtual IEnumerator OnMouseUp()
	{
        JCBridge.EnableRemoveAdButton(false);

	    GetComponent<GUITexture>().texture = MainMenuButtonTexture[1];
	    Application.LoadLevel(FirstSceneName);
	    LoadingTexture.enabled = true;
	    yield return new WaitForSeconds(3);
	    LoadingTexture.enabled = false;
	}

	public virtual void Main()
	{
	}
}
