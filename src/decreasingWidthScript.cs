/*
 * Plays a short grow animation on this object's GUITexture when decreaseWidth runs as a coroutine.
 * It shows the texture, saves its pixelInset, and steps width and height together from 25 to 40
 * screen-scaled units. At the end it puts back the saved rectangle.
 */
using UnityEngine;
using System.Collections;

public class decreasingWidthScript	:	MonoBehaviour {
	public float orgWidth;
	public float orgHeight;
	public float orgX;
	public float orgY;

	public AdjustGUI adjust;

	public IEnumerator decreaseWidth() {

		GetComponent<GUITexture>().enabled = true;
		orgWidth = GetComponent<GUITexture>().pixelInset.width;
		orgHeight = GetComponent<GUITexture>().pixelInset.height;
		orgX = GetComponent<GUITexture>().pixelInset.x;
		orgY = GetComponent<GUITexture>().pixelInset.y;
		int count = 25;
		// The loop runs for count 25 through 40, which is 16 steps. With wmult 2, the width goes
		// 50, 52, up to 80.
		while (count <= 40)
		{
			// Even a wait this short yields at least one frame, so each step takes at least one
			// frame.
			yield return new WaitForSeconds(0.00001f);
			float tempWidth; 
			Rect newRect;
			tempWidth = (count)*AdjustGUI.wmult;	
			newRect = GetComponent<GUITexture>().pixelInset;
			newRect.width = tempWidth; 
			GetComponent<GUITexture>().pixelInset = newRect;
			
			float tempHeight; 
			Rect newRect1;
			tempHeight = (count)*AdjustGUI.hmult;	
			newRect1 = GetComponent<GUITexture>().pixelInset;
			newRect1.height = tempHeight; 
			GetComponent<GUITexture>().pixelInset = newRect1;
			
			count++;
		}
		// Puts back the saved inset. The x and y values are written back as well, though the loop
		// never changes them.
		float tempWidth1; 
		Rect newRect2;
		tempWidth1 = orgWidth;	
		newRect2 = GetComponent<GUITexture>().pixelInset;
		newRect2.width = tempWidth1; 
		GetComponent<GUITexture>().pixelInset = newRect2;
		
		float tempHeight1; 
		Rect newRect3;
		tempHeight1 = orgHeight;	
		newRect3 = GetComponent<GUITexture>().pixelInset;
		newRect3.height = tempHeight1; 
		GetComponent<GUITexture>().pixelInset = newRect3;
		
		
		float tempX; 
		Rect newRect4;
		tempX = orgX;	
		newRect4 = GetComponent<GUITexture>().pixelInset;
		newRect4.x = tempX; 
		GetComponent<GUITexture>().pixelInset = newRect4;
		
		float tempY; 
		Rect newRect5;
		tempY = orgY;	
		newRect5 = GetComponent<GUITexture>().pixelInset;
		newRect5.y = tempY; 
		GetComponent<GUITexture>().pixelInset = newRect5;
	}

}
