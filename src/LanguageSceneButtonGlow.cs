/*
 * One language button on the language scene, where MyNumber is the language index it stands for.
 * At start, the shared GlowButton highlight moves onto whichever button matches the current
 * language. A click moves the highlight onto this button, switches the strings, saves the choice
 * and refreshes the heading.
 */
using UnityEngine;

[System.Serializable]
public class LanguageSceneButtonGlow : MonoBehaviour 
{
	public GUITexture GlowButton;
	public int MyNumber = 1;
	public GUIText SelectLangText;
	
	public virtual void Start() 
	{
		SelectLangText.text = ConstantStrings.selectLanguage;
		if(Constant_Init.SelectLanguage == MyNumber)
		{
			 float temp1 = GetComponent<GUITexture>().pixelInset.x ;
			 Rect insetX = GlowButton.pixelInset;
			 insetX.x = temp1;
			 GlowButton.pixelInset = insetX;
			 
			 float temp2 = GetComponent<GUITexture>().pixelInset.y ;
			 Rect insetY = GlowButton.pixelInset;
			 insetY.y = temp2;
			 GlowButton.pixelInset = insetY;			 
		}
	}
	
	public virtual void  OnMouseUpAsButton()
	{
		//Setting the glow button to current selected
			 float temp1 = GetComponent<GUITexture>().pixelInset.x ;
			 Rect insetX = GlowButton.pixelInset;
			 insetX.x = temp1;
			 GlowButton.pixelInset = insetX;
			 
			 float temp2 = GetComponent<GUITexture>().pixelInset.y ;
			 Rect insetY = GlowButton.pixelInset;
			 insetY.y = temp2;
			 GlowButton.pixelInset = insetY;
			 
		//Changing Text According to the language selected
			Constant_Init.SelectLanguage = MyNumber;
			ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);
			PlayerPrefs.SetInt("SelectedLang",Constant_Init.SelectLanguage);
			
			SelectLangText.text = ConstantStrings.selectLanguage;
	}


	public virtual void OnMouseDown ()
	{

	}

}
