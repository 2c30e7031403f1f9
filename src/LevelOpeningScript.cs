using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelOpeningScript : MonoBehaviour
{
	[NonSerialized]
	public static int Level = 1;

	[NonSerialized]
	public static int setvalue;

	private int level_to_open = 0;

	public Texture2D levelTexture_Normal;

	public Texture2D levelTexture_Glow;

	public Texture2D lock_levelTexture_Normal;

	public Texture2D lock_levelTexture_Glow;

	public Texture2D levelTexture_Star_1;

	public Texture2D levelTexture_Star_2;

	public Texture2D levelTexture_Star_3;

	private int PlayrePrefValue;

	public int LevelValue;

	public GUITexture LoadingTexture;

	public virtual void Start()
	{
	    PlayrePrefValue =
	        PlayerPrefs.GetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelValue, -1);
	    if (PlayrePrefValue == 0)
	        GetComponent<GUITexture>().texture = (Texture) levelTexture_Normal;
	    else if (PlayrePrefValue == 1)
	        GetComponent<GUITexture>().texture = (Texture) levelTexture_Star_1;
	    else if (PlayrePrefValue == 2)
	        GetComponent<GUITexture>().texture = (Texture) levelTexture_Star_2;
	    else if (PlayrePrefValue == 3)
	        GetComponent<GUITexture>().texture = (Texture) levelTexture_Star_3;
	    else
	        GetComponent<GUITexture>().texture = (Texture) lock_levelTexture_Normal;
	}

	public virtual void OnMouseDown()
	{
	    if (PlayrePrefValue >= 0)
	        GetComponent<GUITexture>().texture = (Texture) levelTexture_Glow;
	    else
	        GetComponent<GUITexture>().texture = (Texture) lock_levelTexture_Glow;
	}

	public virtual IEnumerator OnMouseUp()
	{
	    if (PlayrePrefValue >= 0)
	    {
	        level_to_open = LevelValue + setvalue;

	        Level = LevelValue;
	        if (PlayrePrefValue == 0)
	            GetComponent<GUITexture>().texture = (Texture) levelTexture_Normal;
	        else if (PlayrePrefValue == 1)
	            GetComponent<GUITexture>().texture = (Texture) levelTexture_Star_1;
	        else if (PlayrePrefValue == 2)
	            GetComponent<GUITexture>().texture = (Texture) levelTexture_Star_2;
	        else if (PlayrePrefValue == 3)
	            GetComponent<GUITexture>().texture = (Texture) levelTexture_Star_3;
		    JCBridge.EnableRemoveAdButton(false);
	        Application.LoadLevel(level_to_open);
	        LoadingTexture.enabled = true;
	        yield return new WaitForSeconds(2);
	        LoadingTexture.enabled = false;
	    }
	    else
	        GetComponent<GUITexture>().texture = (Texture) lock_levelTexture_Normal;
	}

	public virtual void Main()
	{
	}
}
