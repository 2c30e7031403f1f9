/*
 * Sets the language on the first screen from the saved choice, or from the system language when
 * none is saved. It then loads that language's strings and shows the matching texture. Start
 * builds the result and pause message arrays, and a click opens the Language scene.
 */
using UnityEngine;

[System.Serializable]
public class FirstScreenLanguageButton : MonoBehaviour 
{
	public Texture2D[] LanguageTexture ;

	public virtual void Awake ()
	{
		//Setting Inital Language
		int  SelectedLanguage = PlayerPrefs.GetInt("SelectedLang",-1);
		// -1 is the default GetInt returns when nothing has been saved yet.
		if(SelectedLanguage == -1)
			ConstantStrings.setSystemLanguage();
		else
			Constant_Init.SelectLanguage = SelectedLanguage;
		print("Constant_Init.SelectLanguage  " + Constant_Init.SelectLanguage);
		ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);		
		GetComponent<GUITexture>().texture  = LanguageTexture[Constant_Init.SelectLanguage];
	}

	public virtual void Start()
	{
		ConstantScript.Texts = new string[4]{" " + ConstantStrings.LevelCompleted," " + ConstantStrings.TimeUp," " + ConstantStrings.GameOver," " + ConstantStrings.Pause_String};
		ConstantScript.TextsA = new string[2]{" " + ConstantStrings.crashed," " + ConstantStrings.ParkedSuccessfully};
	}
	
	public virtual void OnMouseUpAsButton ()
	{	
			Application.LoadLevel("Language");
	}
	
	public virtual void OnMouseDown ()
	{
	
	}

}
