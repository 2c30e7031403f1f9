/*
 * Orbits the camera around the target at 30 degrees per second, always facing it. While the game
 * is paused and executeOnce is set, it snaps each frame to a point 5, 50 and 5 units off the
 * target. It also starts a coroutine that clears executeOnce after 3 seconds. Enabling this
 * component turns off Rotate_Camer on the same object.
 */
using UnityEngine;
using System.Collections;

[AddComponentMenu("Camera-Control/RotateAroundAnObject")]
[System.Serializable]
public class RotateAroundAnObject : MonoBehaviour
{
	public Transform target;
	public float distance = 10.0f;
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;
	public bool executeOnce = true;
	
	private Transform rotate;
	
	public virtual void Start()
	{
		
	}
	public virtual void LateUpdate ()
	{
		if (!target)
			return;
		
		if(executeOnce && Constant_Init.gamePaused)
		{
			print("In ");
			StartCoroutine(waitforSomeTimeBeforeStoping());
			Vector3 position = transform.position;
			position.x = target.position.x + 5;
			transform.position = position;
			position = transform.position;
			position.y = target.position.y + 50;
			transform.position = position;
			position = transform.position;
			position.z = target.position.z + 5;
			transform.position = position;
		}
			transform.RotateAround (target.position,Vector3.up,30 * Time.deltaTime);
			transform.LookAt (target);
	}
	
	public virtual void OnEnable ()
	{
		GetComponent<Rotate_Camer>().enabled = false;
	}
	
	public virtual IEnumerator waitforSomeTimeBeforeStoping ()
	{
		yield return new WaitForSeconds(3);
			executeOnce = false;		
	}	
}
