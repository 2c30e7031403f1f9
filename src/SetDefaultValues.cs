/*
 * On the first launch, marked by a missing IsFirstTime key, it stores 0 for keys "A-1" and
 * "A-1-L-1". It then sets IsFirstTime so later launches skip this.
 */
using System;

using UnityEngine;

[Serializable]
public class SetDefaultValues : MonoBehaviour
{
	public SetDefaultValues()
	{
	}
	public virtual void  Awake()
	{
		int IsFirstTime;
		IsFirstTime = PlayerPrefs.GetInt("IsFirstTime", -1);
		if (IsFirstTime == -1)
		{
			PlayerPrefs.SetInt("A-" + 1, 0);
			PlayerPrefs.SetInt("A-1-L-1", 0);
			PlayerPrefs.SetInt("IsFirstTime", 0);
		}
	}
}
