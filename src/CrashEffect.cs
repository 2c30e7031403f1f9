/*
 * Keeps a single crash overlay alive across scene loads and scales its inset from a 480x320 layout
 * to the current screen. While Blink runs, the overlay turns on and off every quarter second.
 * StopBlink ends the loop, and a scene load hides the overlay.
 */
using UnityEngine; 
using System.Collections;

[System.Serializable]
public class CrashEffect : MonoBehaviour
{
	public Transform crashEffect;
	public Transform winffect;	
	public static CrashEffect instance;
	public GUITexture _guiTexture;
	private int count = 0;	
	private bool blink = false;
		

	public virtual void Awake ()
	{
		//Move this guiTexture gameObject to the mid end co-ordinate for its pixelInset for all devices
		float wmult = Screen.width / 480.0f;
		float hmult = Screen.height / 320.0f;
		// Any later copy destroys itself, so instance keeps the first overlay.
		if (instance == null)
		{
			instance = this;
			_guiTexture = GetComponent<GUITexture>();
			_guiTexture.enabled = false;
			Rect inset = _guiTexture.pixelInset;
			inset.x *= wmult;
			inset.y *= hmult;
			inset.width *= wmult;
			inset.height *= hmult;
			_guiTexture.pixelInset = inset;
			DontDestroyOnLoad(gameObject);			
		}
		else
		{
			Destroy(gameObject);
		}		
	}
		
	public virtual void OnLevelWasLoaded (int i)
	{
		blink = true;
		if(instance!=null)
		instance._guiTexture.enabled= false;	
	}
	
	public virtual IEnumerator Blink ()
	{	
		// count is never reset, so a restarted blink carries on from the last on/off phase.
		while(blink)
		{	
			_guiTexture.enabled = ((count % 2)==0);	
			yield return new WaitForSeconds(0.25f);
			count++;
		}
		_guiTexture.enabled = false;
	}
	
	public virtual void  StopBlink ()
	{
		blink = false;
		_guiTexture.enabled = false;
	}

}
