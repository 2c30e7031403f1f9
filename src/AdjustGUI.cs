/*
 * Rescales GUI layout made for a 480x320 screen to the current screen once, in Awake. Texture
 * insets get their position and size scaled, and text offsets get their position scaled. Fonts are
 * chosen by whether the screen is wider than 480. The factors stay in static fields for other code
 * to read.
 */
using UnityEngine;

[System.Serializable]
public class AdjustGUI : MonoBehaviour
{
	public GUITexture[] TextureArray;
	public GUIText[] NumberTextArray1;
	public GUIText[] StringTextArray2;
	
	public Font numberFont1;
	public Font numberFont2;
	public Font stringFont1;
	public Font stringFont2;
	
	 
	static public float wmult;
	static public float hmult;
	
	
	public virtual	void  Awake (){
		// On a 960x640 screen both factors are 2, so an inset at x 10 with width 50 becomes x 20
		// with width 100.
		wmult = Screen.width / 480.0f;
		hmult = Screen.height / 320.0f;
	
		for(var i = 0;i<TextureArray.Length;i++)
		{
			Rect inset = TextureArray[i].pixelInset;
			inset.x *= wmult;
			inset.y *= hmult;
			inset.width *= wmult;
			inset.height *= hmult;
			TextureArray[i].pixelInset = inset;
		}
		TextureArray = null;
		
		for(var w = 0;w<NumberTextArray1.Length;w++)
		{
			Vector2 offset = NumberTextArray1[w].pixelOffset;
			offset.x *= wmult;
			offset.y *= hmult;
			NumberTextArray1[w].pixelOffset = offset;
			
			if(wmult > 1)				
				NumberTextArray1[w].font = numberFont1;
			else 
			 	NumberTextArray1[w].font = numberFont2;
		}	
		NumberTextArray1 = null;
		
		
		for(var x = 0;x<StringTextArray2.Length;x++)
		{
			Vector2 offset = StringTextArray2[x].pixelOffset;
			offset.x *= wmult;
			offset.y *= hmult;
			StringTextArray2[x].pixelOffset = offset;
			
			if(wmult > 1)				
				StringTextArray2[x].font = stringFont1;
			else			 
				StringTextArray2[x].font = stringFont2;
		}	
		StringTextArray2 = null;
	}
}
