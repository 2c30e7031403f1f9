/*
 * Chase camera for a target. Each LateUpdate it widens its field of view and distance while the
 * player accelerates, then eases its yaw and height toward the target. It then places itself
 * behind the target, or in front of it when takingReverse is set, and looks at the target.
 * Deriving_And_Taking_Reverse toggles takingReverse.
 */
using System;
using UnityEngine;

[Serializable]
[AddComponentMenu("Camera-Control/Smooth Follow")]
public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 7;
	public float height = 5;
	public float heightDamping = 2;
	public float rotationDamping = 3;
	public float wantedRotationAngle;
	public float wantedHeight;
	public float currentRotationAngle;
	public float currentHeight;
	public Quaternion currentRotation;
	public float currentX;
	public float currentZ;
	public bool takingReverse;
	private Camera _camera;
	private float actualDistance;
	private float accelerationValue;
	private float fov;
	private float _value = 5;
	private float accel = 0.09f;

	public virtual void Active()
	{
	    Screen.orientation = ScreenOrientation.LandscapeLeft;
	}

	public virtual void Awake()
	{
	    _camera = (Camera) GetComponent(typeof(Camera));
	    // actualDistance keeps the base distance, because LateUpdate overwrites distance every
	    // frame.
	    actualDistance = distance;
	}

	public virtual void LateUpdate()
	{
	    if (_camera != null)
	    {
	        // Mode 0 reads the keyboard axis, and modes 1 and 2 both read
	        // Constant_Init.HorizontalKey. Any other mode keeps the last value.
	        if (PlayerCar_Script.MobileControls == 0)
	            accelerationValue = Input.GetAxis("Vertical");
	        else if (PlayerCar_Script.MobileControls == 1)
	            accelerationValue = Constant_Init.HorizontalKey;
	        else if (PlayerCar_Script.MobileControls == 2)
	            accelerationValue = Constant_Init.HorizontalKey;
	        // fov moves by accel per sixtieth of a second, so at 60 fps it grows 0.09 per frame
	        // and hits the cap of 5 after about 56 frames. Without acceleration, it shrinks back
	        // to 0.
	        if (accelerationValue > 0)
	        {
	            fov += accel*Time.deltaTime*60;
	            if (!(fov < _value))
	                fov = _value;
	        }
	        else
	        {
	            fov -= accel*Time.deltaTime*60;
	            if (!(fov > 0))
	                fov = 0;
	        }

	        // With fov between 0 and 5, the field of view ranges from 70 to 75 and distance from
	        // actualDistance to actualDistance + 3.75.
	        _camera.fieldOfView = 70 + fov;
	        distance = actualDistance + fov*.75f;
	    }

	    if (!target)
	        return;
	    if (takingReverse)
		{
	        // Adding 180 degrees makes the camera sit ahead of the target and face back along its
	        // path.
	        wantedRotationAngle = target.eulerAngles.y + 180;
		}
		else
		{
	        wantedRotationAngle = target.eulerAngles.y;
		}
	    wantedHeight = target.position.y + height;
	    currentRotationAngle = transform.eulerAngles.y;
	    currentHeight = transform.position.y;
	    // The lerp factors scale with frame time. For example, rotationDamping 3 at 60 fps closes
	    // 5% of the yaw gap per frame.
	    currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle,
	        rotationDamping*Time.deltaTime);
	    currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping*Time.deltaTime);
	    currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);
	    // Starts at the target and steps back by distance along the eased yaw. Only y is then
	    // replaced with the eased height.
	    transform.position = target.position;
	    transform.position = transform.position - currentRotation*Vector3.forward*distance;
	    Vector3 position = transform.position;
	    position.y = currentHeight;
	    transform.position = position;
	    transform.LookAt(target);
	}

	public virtual void Main()
	{
	}
}
