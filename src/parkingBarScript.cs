/*
 * Grows and shrinks a parking progress bar as this object's collider enters and leaves triggers
 * tagged parkingBarCollider. Each entry widens the bar and raises count, and each exit narrows it
 * and lowers count. The bar turns green at three or more overlaps and orange again at two or
 * fewer. barflag on ParkingColliderScript is set on entry and cleared when the bar has shrunk
 * away.
 */
using UnityEngine;

public class parkingBarScript : MonoBehaviour {
	public AdjustGUI adjustGui;
	public GameObject barGameObject;
	public GUITexture ParkingBarGuiTexture;
	public Texture2D barGreen;
	Texture2D barOrange;
	public int count = 0;
	public ParkingColliderScript ParkingCollider_Script;
	// Use this for initialization
	public void Start () {
		// The texture the bar starts with in the scene is kept as the orange look that exits bring
		// back.
		barOrange = (Texture2D)ParkingBarGuiTexture.texture;
	}

	public void OnTriggerEnter(Collider hit) {
		
		if (hit.gameObject.tag == "parkingBarCollider")
		{
			ParkingCollider_Script.barflag = true;
			count++;
			if (count >= 3)
				ParkingBarGuiTexture.texture = barGreen;	
			

			float tempWidth; 
			Rect newRect;
			// Each entry adds 36.2 scaled units of width, so with wmult 1 three entries add 108.6.
			tempWidth = (ParkingBarGuiTexture.pixelInset.width) + (36.2f)* AdjustGUI.wmult;	
			newRect = ParkingBarGuiTexture.pixelInset;
			newRect.width = tempWidth; 
			ParkingBarGuiTexture.pixelInset = newRect;
			
			float tempX; 
			Rect newRect1;
			tempX = (ParkingBarGuiTexture.pixelInset.x)-(1.8f)* AdjustGUI.wmult;	
			newRect1 = ParkingBarGuiTexture.pixelInset;
			newRect1.x = tempX; 
			ParkingBarGuiTexture.pixelInset = newRect1;

			
		}
	}
	
	public void OnTriggerExit(Collider hit) {
		
		if (hit.gameObject.tag == "parkingBarCollider")
		{
			count--;
			if (count <= 2)
				ParkingBarGuiTexture.texture = barOrange;
			
		
			
			
			float tempWidth; 
			Rect newRect;
			tempWidth = (ParkingBarGuiTexture.pixelInset.width) - (36.2f)* AdjustGUI.wmult;	
			newRect = ParkingBarGuiTexture.pixelInset;
			newRect.width = tempWidth; 
			ParkingBarGuiTexture.pixelInset = newRect;
			
			float tempX; 
			Rect newRect1;
			tempX = (ParkingBarGuiTexture.pixelInset.x)+(1.8f)* AdjustGUI.wmult;	
			newRect1 = ParkingBarGuiTexture.pixelInset;
			newRect1.x = tempX; 
			ParkingBarGuiTexture.pixelInset = newRect1;

			
			// Once the width falls to 7 scaled units or less, barflag is cleared and the whole bar
			// object is switched off.
			if(ParkingBarGuiTexture.pixelInset.width <= (7)*AdjustGUI.wmult)
			{
				ParkingCollider_Script.barflag = false;
				barGameObject.SetActive(false);
			}
		}
	}
}
