/*
 * An empty behaviour with no fields or methods.
 */
using UnityEngine;
	[System.Serializable]
	public class BrakeButtonScript : MonoBehaviour
	{		

	}
