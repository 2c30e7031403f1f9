/*
 * Orbits the camera around target at levelWiseRotateValue degrees per second in the reverse
 * direction, keeping it facing target.
 */
using UnityEngine;

[System.Serializable]
public class Rotate_Camer : MonoBehaviour
{	
	public Transform target;
	public bool levelWiseFlag = false;
	public int levelWiseRotateValue;
	public virtual void Update () 
	{				
		transform.RotateAround(target.position, Vector3.up, -levelWiseRotateValue * Time.deltaTime);
		transform.LookAt (target);
	}
}
