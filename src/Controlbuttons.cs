/*
 * Turns on-screen touch buttons into drive input for the car. Start shows the buttons that
 * PlayerCar_Script.MobileControls calls for and stores each button's starting texture as its
 * normal look. Update then hit-tests every touch each frame. Brake and accelerate write -1 or 1
 * into Constant_Init.HorizontalKey, and the arrows write -1 or 1 into Constant_Init.SteerValue,
 * with the glow texture shown while a button is held. When no finger is down, HorizontalKey is
 * cleared after a short delay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class controlbuttons : MonoBehaviour {

	public GUITexture brake_button;
	public GUITexture accelerate_button;
	public GUITexture LeftArrowButton;
	public GUITexture RightArrowButton;
	Texture2D LeftSideButton_normal;
	public Texture2D leftSideButton_glow;
	Texture2D RightSideButton_normal;
	public Texture2D RightSideButton_glow;
	Texture2D brake_buttonnormal;
	public Texture2D brake_buttonglow;
	Texture2D accelerate_buttonnormal;
	public Texture2D accelerate_buttonglow;
	bool notExecuted = true;
	bool changeToZero;
	bool allowToChangeY = true;
	
	public void Start () {

		// Mode 0 hides all buttons, 1 shows only brake and accelerate, and 2 shows all four. Any
		// other value leaves the enabled states as they were set in the scene.
		if (PlayerCar_Script.MobileControls==0)
		{
			brake_button.enabled = false;
			accelerate_button.enabled = false;
			LeftArrowButton.enabled = false;
			RightArrowButton.enabled = false;
		}
		else if(PlayerCar_Script.MobileControls==1)
		{
			brake_button.enabled = true;
			accelerate_button.enabled = true;
			LeftArrowButton.enabled = false;
			RightArrowButton.enabled = false;

		}
		else if(PlayerCar_Script.MobileControls==2)
		{
			brake_button.enabled = true;
			accelerate_button.enabled = true;
			LeftArrowButton.enabled = true;
			RightArrowButton.enabled = true;
			
			
			//Adjusting brake button position

			int tempPositionLeftArrowButton = 300;
			
			// pixelInset gives back a copy of the Rect, so it is edited and then assigned back. In
			// mode 2 the brake button moves to x = 300 and is then scaled by wmult, so with wmult
			// 1.5 it ends at x = 450.
			Rect tempRect = brake_button.pixelInset;
			tempRect.x = tempPositionLeftArrowButton;
			brake_button.pixelInset = tempRect;
			

			tempRect = brake_button.pixelInset;
			tempRect.x = brake_button.pixelInset.x * AdjustGUI.wmult;
			brake_button.pixelInset = tempRect;	
		}

		
		//Initializing Buttons Textures

		brake_buttonnormal = (Texture2D)brake_button.texture;
		// These textures are what a button returns to on release, so each button must hold its
		// normal texture in the scene before Start runs.
		accelerate_buttonnormal = (Texture2D)accelerate_button.texture;
		RightSideButton_normal = (Texture2D)RightArrowButton.texture;
		LeftSideButton_normal = (Texture2D)LeftArrowButton.texture;

	}
	/// <summary>
	/// Waits 0.05 s, then clears HorizontalKey only if changeToZero is still true, meaning no brake
	/// or accelerate touch has set it false in the meantime. SteerValue is not reset here.
	/// </summary>
	public IEnumerator waitBeforeChangingToZero()
	{
		yield return new WaitForSeconds(0.05f);
		if(changeToZero==true)
			Constant_Init.HorizontalKey = 0;
	}
	public IEnumerator allowToChangeYEnable()
	{
		yield return new WaitForSeconds(0.025f);
		allowToChangeY = true;
	}
	
	public void Update() {
		// Buttons respond only while enabled.

		//Executing tasks according to their control types


		if (Input.touchCount > 0)
		{
			// Each touch drives at most one button, tested in the order brake, accelerate, right,
			// left. A touch in the Moved phase changes nothing, because only Began, Stationary,
			// Ended and Canceled are handled.
			for (int i = 0; i < Input.touchCount; i++)
			{
				Touch touch = Input.GetTouch(i);
				
				
				
				if (brake_button.HitTest(touch.position) && brake_button.enabled)
				{
					if (touch.phase == TouchPhase.Began)
					{
						brake_button.texture = brake_buttonglow;
						changeToZero = false;
						// Brake and accelerate share HorizontalKey, so when both are held,
						// whichever touch the loop reaches last sets the value.
						Constant_Init.HorizontalKey = -1;
					}
					else if (touch.phase == TouchPhase.Canceled)
					{
						brake_button.texture = brake_buttonnormal;
						Constant_Init.HorizontalKey = 0;
					}
					else if (touch.phase == TouchPhase.Ended)
					{
						brake_button.texture = brake_buttonnormal;
						Constant_Init.HorizontalKey = 0;
					}
					
					else if (touch.phase == TouchPhase.Stationary)
					{
						brake_button.texture = brake_buttonglow;
						changeToZero = false;
						Constant_Init.HorizontalKey = -1;
					}
				}
				
				else if (accelerate_button.HitTest(touch.position) && accelerate_button.enabled)
				{
					if (touch.phase == TouchPhase.Began)
					{
						accelerate_button.texture = accelerate_buttonglow;
						changeToZero = false;
						Constant_Init.HorizontalKey = 1;
					}
					else if (touch.phase == TouchPhase.Canceled)
					{
						accelerate_button.texture = accelerate_buttonnormal ;
						Constant_Init.HorizontalKey = 0;
					}
					
					else if (touch.phase == TouchPhase.Ended)
					{
						accelerate_button.texture = accelerate_buttonnormal ;
						Constant_Init.HorizontalKey = 0;
					}
					
					else if (touch.phase == TouchPhase.Stationary)
					{
						accelerate_button.texture = accelerate_buttonglow ;
						changeToZero = false;
						Constant_Init.HorizontalKey = 1;
					}
					
				}
				
				else if (RightArrowButton.HitTest(touch.position) && RightArrowButton.enabled)
				{
					if (touch.phase == TouchPhase.Began)
					{
						RightArrowButton.texture = RightSideButton_glow;
						changeToZero = false;
						Constant_Init.SteerValue = 1;
					}
					else if (touch.phase == TouchPhase.Canceled)
					{
						RightArrowButton.texture = RightSideButton_normal;
						// Releasing an arrow zeroes SteerValue at once. HorizontalKey, by
						// contrast, is also cleared through the delayed coroutine.
						Constant_Init.SteerValue = 0;
					}
					
					else if (touch.phase == TouchPhase.Ended)
					{
						RightArrowButton.texture = RightSideButton_normal;
						Constant_Init.SteerValue = 0;
					}
					
					else if (touch.phase == TouchPhase.Stationary)
					{
						RightArrowButton.texture = RightSideButton_glow;
						changeToZero = false;
						Constant_Init.SteerValue = 1;
					}
				}
				
				else if (LeftArrowButton.HitTest(touch.position) && LeftArrowButton.enabled)
				{
					if (touch.phase == TouchPhase.Began)
					{
						LeftArrowButton.texture = leftSideButton_glow;
						changeToZero = false;
						Constant_Init.SteerValue = -1;
					}
					else if (touch.phase == TouchPhase.Canceled)
					{
						LeftArrowButton.texture = LeftSideButton_normal;
						Constant_Init.SteerValue = 0;
					}
					
					else if (touch.phase == TouchPhase.Ended)
					{
						LeftArrowButton.texture = LeftSideButton_normal ;
						Constant_Init.SteerValue = 0;
					}
		
					
					else if (touch.phase == TouchPhase.Stationary)
					{
						LeftArrowButton.texture = leftSideButton_glow;
						changeToZero = false;
						Constant_Init.SteerValue =-1;
					}
				}			
			}
		}
		else
		{
			// Every frame without touches starts another coroutine, and each one clears
			// HorizontalKey 0.05 s later unless a new press has set changeToZero false by then.
			changeToZero = true;
			StartCoroutine(waitBeforeChangingToZero());	
		}
	}
}
