/*
 * Level-select button for one level of the selected area. Start reads the saved value under the
 * key "A-<area>-L-<LevelValue>". A value of 0 means unlocked with no stars, 1 to 3 give the star
 * count, and -1 (no key) or any other value shows the lock texture. A press shows a glow. A
 * release on an unlocked level records Level, loads the scene and briefly shows the loading
 * texture, while a locked level just returns to its normal texture.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class LevelOpeningScript : MonoBehaviour
{
	[NonSerialized]
	public static int Level = 1;

	[NonSerialized]
	public static int levelOffset;

	private int level_to_open = 0;

	public Texture2D levelTexture_Normal;

	public Texture2D levelTexture_Glow;

	public Texture2D lock_levelTexture_Normal;

	public Texture2D lock_levelTexture_Glow;

	public Texture2D levelTexture_Star_1;

	public Texture2D levelTexture_Star_2;

	public Texture2D levelTexture_Star_3;

	private int PlayerPrefValue;

	public int LevelValue;

	public GUITexture LoadingTexture;

	public virtual void Start()
	{
	    PlayerPrefValue =
	        PlayerPrefs.GetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelValue, -1);
	    if (PlayerPrefValue == 0)
	        GetComponent<GUITexture>().texture = levelTexture_Normal;
	    else if (PlayerPrefValue == 1)
	        GetComponent<GUITexture>().texture = levelTexture_Star_1;
	    else if (PlayerPrefValue == 2)
	        GetComponent<GUITexture>().texture = levelTexture_Star_2;
	    else if (PlayerPrefValue == 3)
	        GetComponent<GUITexture>().texture = levelTexture_Star_3;
	    else
	        GetComponent<GUITexture>().texture = lock_levelTexture_Normal;
	}

	public virtual void OnMouseDown()
	{
	    // Any non-negative saved value is treated as unlocked here.
	    if (PlayerPrefValue >= 0)
	        GetComponent<GUITexture>().texture = levelTexture_Glow;
	    else
	        GetComponent<GUITexture>().texture = lock_levelTexture_Glow;
	}

	public virtual IEnumerator OnMouseUp()
	{
	    if (PlayerPrefValue >= 0)
	    {
	        level_to_open = LevelValue + levelOffset;

	        Level = LevelValue;
	        // Restores the released texture the same way Start picks it.
	        if (PlayerPrefValue == 0)
	            GetComponent<GUITexture>().texture = levelTexture_Normal;
	        else if (PlayerPrefValue == 1)
	            GetComponent<GUITexture>().texture = levelTexture_Star_1;
	        else if (PlayerPrefValue == 2)
	            GetComponent<GUITexture>().texture = levelTexture_Star_2;
	        else if (PlayerPrefValue == 3)
	            GetComponent<GUITexture>().texture = levelTexture_Star_3;
		    JCBridge.EnableRemoveAdButton(false);
	        Application.LoadLevel(level_to_open);
	        LoadingTexture.enabled = true;
	        yield return new WaitForSeconds(2);
	        LoadingTexture.enabled = false;
	    }
	    else
	        GetComponent<GUITexture>().texture = lock_levelTexture_Normal;
	}

	public virtual void Main()
	{
	}
}
