/*
 * An area-select button. Start reads the PlayerPrefs key "A-" plus AreaValue, defaulting to -1;
 * only 0 counts as unlocked, and AreaValue 2 reads "A-2". Pressing an unlocked area records it and
 * the level offset. Releasing over the button loads Next_Scene_Name. Locked areas only swap lock
 * textures.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]
public class SelectAeraScript : MonoBehaviour
{
	public SelectAeraScript()
	{
		Next_Scene_Name = "LevelScene";
	}
	public int thisAreaValue;
	public string Next_Scene_Name;
	public Texture2D[] selectAeraTexture;
	public Texture2D[] lockSelectAreaTexture;
	public int AreaValue;
	private int AreaPlayerprefValue;
	public GUITexture LoadingTexture;
	public GUIText selectArea;
	[NonSerialized]
	public static int selectedArea = 1;
	public virtual void  Start()
	{
		selectArea.text = ConstantStrings.SelectArea;
		AreaPlayerprefValue = PlayerPrefs.GetInt("A-" + AreaValue, -1);
		if (AreaPlayerprefValue == 0)
		{
			GetComponent<GUITexture>().texture = selectAeraTexture[1];
		}
	}
	public virtual void  OnMouseDown()
	{
		if (AreaPlayerprefValue == 0)
		{
			// Area(true) never yields, so the glow texture and level offset are set before this
			// call returns.
			StartCoroutine(Area(true));
			selectedArea = AreaValue;
		}
		else
		{
			GetComponent<GUITexture>().texture = lockSelectAreaTexture[0];
		}
	}
	public virtual void  OnMouseUp()
	{
		if (AreaPlayerprefValue == 0)
		{
			GetComponent<GUITexture>().texture = selectAeraTexture[1];
		}
		else
		{
			GetComponent<GUITexture>().texture = lockSelectAreaTexture[1];
			print("else");
		}
	}
	/// <summary>
	/// Fires only when the press is released over this button, so dragging off cancels the scene
	/// load.
	/// </summary>
	public virtual void  OnMouseUpAsButton()
	{
		if (AreaPlayerprefValue == 0)
		{
			JCBridge.EnableRemoveAdButton(false);
			StartCoroutine(Area(false));
		}
		else
		{
			GetComponent<GUITexture>().texture = lockSelectAreaTexture[1];
			print("else");
		}
	}
	/// <summary>
	/// True shows the glow texture and sets LevelOpeningScript.levelOffset. False shows the normal
	/// texture, loads the next scene and shows a loading texture for two seconds.
	/// </summary>
	public virtual IEnumerator Area(bool Normal_And_Glow)
	{
		if (Normal_And_Glow)
		{
			GetComponent<GUITexture>().texture = selectAeraTexture[0];
			LevelOpeningScript.levelOffset = thisAreaValue;
		}
		else
		{
			GetComponent<GUITexture>().texture = selectAeraTexture[1];
			Application.LoadLevel(Next_Scene_Name);
			LoadingTexture.enabled = true;
			yield return new WaitForSeconds(2);
			LoadingTexture.enabled = false;
		}
	}
}
