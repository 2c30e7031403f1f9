/*
 * Keeps a visible wheel model matched to its WheelCollider on every physics step. A ray cast down
 * from the collider centre looks for the ground. If it hits, the model sits one radius above the
 * hit point; if not, it hangs at full suspension drop. The model's rotation combines the
 * collider's orientation, its steer angle and a spin built up from rpm.
 */
using UnityEngine;

public class WheelAlignment_Script
	: MonoBehaviour
{
	public WheelCollider CorrespondingCollider;
	
	float RotationValue = 0.0f;
	
	private Transform thisTransform;
	private Transform colliderTransform;
	public float skidmarkTime;
	bool handbrake = true;
	public float throttle = 0.5f;
	public float suspensionRange = 0.1f;
	public bool shouldDrawWheelSkid = true;
	public Wheel w;
	public void Start()
	{
		thisTransform = transform;
		colliderTransform = CorrespondingCollider.transform;
	}
	
	public void FixedUpdate()
	{
		
		RaycastHit hit = new RaycastHit();
		Vector3 tempVec = colliderTransform.TransformPoint(CorrespondingCollider.center);
		// The ray only reaches as far as suspensionDistance plus radius, so only ground the tyre
		// could touch counts as a hit.
		if (Physics.Raycast(colliderTransform.TransformPoint(CorrespondingCollider.center),-colliderTransform.up, out hit, 
		                                 CorrespondingCollider.suspensionDistance + CorrespondingCollider.radius) )
		{


			
			thisTransform.position = hit.point + (colliderTransform.up * CorrespondingCollider.radius);
		}
		else
		{
			

			
			thisTransform.position = tempVec - (colliderTransform.up * CorrespondingCollider.suspensionDistance);


		}

		thisTransform.rotation = colliderTransform.rotation * Quaternion.Euler(RotationValue, CorrespondingCollider.steerAngle, 0);
		// The rpm is multiplied by 6 (integer 360/60) to get degrees per second, so at 100 rpm a
		// 0.02 s step adds 12 degrees.
		RotationValue += CorrespondingCollider.rpm * (360/60)  * Time.deltaTime;		
	}
	public void OnBecameVisible(){
		shouldDrawWheelSkid = true;
	}	
	public void OnBecameInvisible(){
		shouldDrawWheelSkid = false;
	}
}
