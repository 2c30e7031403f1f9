/*
 * Turns the arrow each frame, after other movement has run, so it faces the target.
 */
using UnityEngine;

	[System.Serializable]
	public class ArrowScript : MonoBehaviour
	{	
		//The target to track
		public Transform target;
		
		// Update is called once per frame
		public virtual void  LateUpdate ()
		{	
			//Track The target
			transform.LookAt (target);
		}
	}
