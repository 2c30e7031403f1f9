/*
 * Plays one of four clips through this object's AudioSource by key: 1 is hit, 2 is click, 3 is
 * engine power down and 4 is engine start. Any other key plays nothing. The last instance to wake
 * is published in a static field for callers.
 */
using UnityEngine;

[System.Serializable]
public class AudioControllingScript : MonoBehaviour
{

	public AudioClip hit;
	public AudioClip clickbutton;
	public AudioClip engineStart;
	public AudioClip enginePowerDown;
	public static AudioControllingScript audioControlling;
	
	public virtual void Awake ()
	{		
		audioControlling = this;
	}
	
	public virtual void  ControllingAudio (int Key)
	{
		if(Key == ConstantScript.HIT)			
			GetComponent<AudioSource>().PlayOneShot (hit, 1);
		else if(Key == ConstantScript.CLICKBUTTON)
			GetComponent<AudioSource>().PlayOneShot (clickbutton, 1);	
	  else if(Key == ConstantScript.ENGINEPOWERDOWN)
			GetComponent<AudioSource>().PlayOneShot (enginePowerDown , 1);	
	  else if(Key == ConstantScript.ENGINESTART)
			GetComponent<AudioSource>().PlayOneShot (engineStart , 1);	
		}
}
