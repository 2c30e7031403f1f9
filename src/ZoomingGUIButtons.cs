/*
 * Shrinks a GUI button by 4 percent of its starting size while it is pressed and restores the
 * stored size when the pointer leaves it.
 */
using UnityEngine;

[System.Serializable]
public class ZoomingGUIButtons : MonoBehaviour 
{
	Texture2D normalTexture;
	float ConstantPercentage = 4;
	
	int height;
	int width;
	
	int ActualHeight;
	int ActualWidth;
		
	public virtual void Start()
	{
		ActualHeight  = (int) GetComponent<GUITexture>().pixelInset.height;			
		ActualWidth  = (int) GetComponent<GUITexture>().pixelInset.width;

		// For a 100x50 inset this gives 4 and 2 pixels, with the int cast dropping any fraction.
		height = (int) ( GetComponent<GUITexture>().pixelInset.height * ConstantPercentage /100);		
		width = (int) ( GetComponent<GUITexture>().pixelInset.width * ConstantPercentage / 100);
	}		

	public virtual void OnMouseDown ()
	{		
		Rect inset = GetComponent<GUITexture>().pixelInset;
		// x and y stay fixed, so the button shrinks toward its inset's x,y corner.
		inset.height -= height;
		inset.width -= width;
		GetComponent<GUITexture>().pixelInset = inset;
	}
	
	public virtual void OnMouseExit ()
	{
		Rect inset = GetComponent<GUITexture>().pixelInset;
		inset.height = ActualHeight;
		inset.width = ActualWidth;
		GetComponent<GUITexture>().pixelInset = inset;		
	}		

}
