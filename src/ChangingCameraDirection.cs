/*
 * Switches the follow camera between two preset views on each click. The flag and flag1 fields
 * take turns, and each click copies one height/distance pair into SmoothFollow and swaps the
 * button texture to match.
 */
using UnityEngine;

public class changingCameraDirection : MonoBehaviour {
	public SmoothFollow smooth_followScript;
	public Texture2D[] textures;
	public int distanceT_V;
	public int distanceN_V;
	public int heightT_V;
	public int heightN_V;
	public bool flag = true;
	public bool flag1;
	public void OnMouseDown () {
		if (flag) {
			flag = false;
			flag1 = true;
			smooth_followScript.height = heightT_V;
			smooth_followScript.distance = distanceT_V;
			GetComponent<GUITexture>().texture = textures[0];
		}
		else
		if (flag1) {
			flag1 = false;
			flag = true;
			smooth_followScript.distance = distanceN_V;
			smooth_followScript.height = heightN_V;
			GetComponent<GUITexture>().texture = textures[1];
		}
	}
}
