/*
 * Adds a looping engine sound to the car and, while driving is allowed, tilts the body back by up
 * to 2.5 degrees while accelerating and sets the pitch from the player car's acceleration. Input
 * comes from the vertical axis, or from Constant_Init.HorizontalKey when mobile control mode 1 or
 * 2 is active.
 */
using UnityEngine;

[System.Serializable]
public class AccelerationEffect : MonoBehaviour
{	
	float _angle;
	float _value = 2.5f;
	AudioSource carSound;
	public AudioClip carEffect;
	float pitch;
	float angle;
	float accelerationValue;
	float accel = 0.1f;
	
	public virtual void Start ()
	{
		 carSound = gameObject.AddComponent<AudioSource>();
		
		 carSound.loop = true;
		 carSound.playOnAwake = true;
		 carSound.clip = carEffect;	
		 carSound.volume = 1;
		 carSound.pitch = 0;
		
		 if(!carSound.isPlaying)
		 carSound.Play();           
	}
	
	public virtual void FixedUpdate ()
	{   
		// The sound is silent when gameState is -1 or when the parking collider's stopDrivingFlag
		// is false, and the tilt then stays where it was.
		if(Constant_Init.gameState  == -1 || PlayerCar_Script.thisGameObject.parkingColliderScript.stopDrivingFlag == false)
				carSound.pitch = 0;
		else
		{	
				if(PlayerCar_Script.MobileControls == 0)
					accelerationValue =  Input.GetAxis("Vertical");
				else 	if(PlayerCar_Script.MobileControls == 1)
					accelerationValue = Constant_Init.HorizontalKey;
				else 	if(PlayerCar_Script.MobileControls == 2)
					accelerationValue = Constant_Init.HorizontalKey;
		
				if(accelerationValue > 0)
				{	
					// Inside FixedUpdate, Time.deltaTime is the fixed step, so a 0.02 s step adds
					// 0.12 degrees and full tilt takes about 21 steps.
					_angle += accel * Time.deltaTime * 60;
					if(_angle >  _value)	
						_angle = _value;
				}
				else
				{
					_angle -= accel * Time.deltaTime * 60;
					if(_angle < 0)	
						_angle = 0;
				}
		
				transform.localEulerAngles = new Vector3(-_angle,0,0);
		
				pitch = PlayerCar_Script.thisGameObject.accelerationValue * 0.5f;
				
				carSound.pitch = pitch;
		}
	}
}
