/*
 * Swaps camera modes when it enters a trigger tagged Collider. The first entry switches from
 * orbiting to Rotate_Camer. After it leaves any such trigger, later entries only turn Rotate_Camer
 * off.
 */
using UnityEngine;

[System.Serializable]
public class CamerScript : MonoBehaviour
{	
	public RotateAroundAnObject RotateAroundScript;
	public Rotate_Camer Rotate_CamerScript;
	public bool toEnabledRotateCamerFlag =  true;
	
	public virtual void OnTriggerEnter (Collider hit)
	{					
		if(hit.gameObject.tag == "Collider")
		{
			if(toEnabledRotateCamerFlag == true)
			{				
				RotateAroundScript.enabled = false;
				Rotate_CamerScript.enabled = true;
			}
			else
				Rotate_CamerScript.enabled = false;
		}
	}
	
	public virtual void OnTriggerExit (Collider hit)
	{
		if(hit.gameObject.tag == "Collider")	
			toEnabledRotateCamerFlag = false ;
	}
}
