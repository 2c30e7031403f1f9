/*
 * Pauses play when pressed. It plays the click sound, freezes time and shows the pressed texture.
 * It then starts the parking script's four-flag end-of-round coroutine with only the last flag
 * set; release restores the normal texture.
 */
using System;

using UnityEngine;

[Serializable]
public class PauseButton : MonoBehaviour
{
	public PauseButton()
	{
	}
	public Texture2D[] PauseButtonTexture;
	public ParkingColliderScript parkingcollider_Script;
	public virtual void  OnMouseDown()
	{
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.CLICKBUTTON);
		// With timeScale 0, physics and scaled-time waits stop until a resume or restart button
		// sets it back to 1.
		Time.timeScale = 0;
		GetComponent<GUITexture>().texture = PauseButtonTexture[0];
		StartCoroutine(parkingcollider_Script.gameoverORcrashed_And_levelComplete_And_TimeOver(false, false, false, true));
	}
	public virtual void  OnMouseUp()
	{
		GetComponent<GUITexture>().texture = PauseButtonTexture[1];
	}
}
