/*
 * Shows the glow texture while the button is pressed and loads the FirstScreen scene on release.
 */
using UnityEngine;

[System.Serializable]
public class HelpBack : MonoBehaviour 
{
	public Texture2D textureNormal;
	public Texture2D textureGlow;
	
	public virtual void OnMouseDown ()
	{
		GetComponent<GUITexture>().texture = textureGlow;
	}
	
	public virtual void OnMouseUp ()
	{
		GetComponent<GUITexture>().texture = textureNormal;
		Application.LoadLevel("FirstScreen");
	}

}
