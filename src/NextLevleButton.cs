/*
 * Next-level button. On press, it plays the click sound, hides the remove-ads button, loads the
 * next scene by build index and shows the loading texture for three seconds. Release only restores
 * the normal texture.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class NextLevleButton : MonoBehaviour
{
	public Texture2D[] NextLevelButton_Textures;

	public GUITexture LoadingTexture;

	public virtual IEnumerator OnMouseDown()
	{
	    GetComponent<GUITexture>().texture = NextLevelButton_Textures[0];
	    AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CLICKBUTTON);
	    JCBridge.EnableRemoveAdButton(false);
	    // For example, from build index 4 it loads scene 5.
	    Application.LoadLevel(Application.loadedLevel + 1);
	    LoadingTexture.enabled = true;
	    yield return new WaitForSeconds(3);
	    LoadingTexture.enabled = false;
	}

	public virtual void OnMouseUp()
	{
	    GetComponent<GUITexture>().texture = NextLevelButton_Textures[1];
	}

	public virtual void Main()
	{
	}
}
