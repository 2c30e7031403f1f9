/*
 * On Awake, sets the global control mode (1 on mobile platforms, otherwise the inspector value)
 * and can optionally wipe all saved PlayerPrefs.
 */
using System;
using UnityEngine;

[Serializable]
public class DeleteAllKeys : MonoBehaviour
{
	public bool deleteAllKeys;
	public int MobileControls;

	public virtual void Awake()
	{
		if(Application.isMobilePlatform)
			MobileControls = 1;

		PlayerCar_Script.MobileControls=MobileControls;
	
		if (deleteAllKeys)
			PlayerPrefs.DeleteAll();
	}

	public virtual void Main()
	{
	}
}
