/*
 * Drives the player car on four WheelColliders. Each physics step reads keyboard, tilt or
 * on-screen input according to the static MobileControls mode, which the tilt and touch buttons
 * switch. It picks a gear, then sets motor and brake torque only while the parking script's
 * stopDrivingFlag is set. The drive and reverse flags come from derivingScript. Trigger contacts
 * toggle the arrow and parking bar or run a one-shot crash sequence that ends in the parking
 * script's end-of-round coroutine. Awake publishes this instance through static fields for other
 * scripts.
 */
using System;
using System.Collections;

using UnityEngine;

[Serializable]
public class PlayerCar_Script : MonoBehaviour
{
	/// <summary>
	/// These defaults are overwritten by any values serialized in the inspector.
	/// </summary>
	public PlayerCar_Script()
	{
		EngineTorque = 300f;
		MaxEngineRPM = 1200f;
		MinEngineRPM = 300f;
		colliderFlag = true;
		to_stop_ColliderFlag = true;
		ColliderFlag = true;
		centerOfMass = -1.35f;
	}
	/// <summary>
	/// Runs once per app domain rather than per scene, so a control mode chosen earlier survives
	/// scene reloads.
	/// </summary>
	static PlayerCar_Script()
	{
		takingReverse = false;
		MobileControls = 0;
	}
	public BrakeButtonScript brakeScript;
	public Deriving_And_Taking_Reverse derivingScript;
	public ParkingColliderScript parkingColliderScript;
	public WheelCollider FrontLeftWheel;
	public WheelCollider FrontRightWheel;
	public WheelCollider BackLeftWheel;
	public WheelCollider BackRightWheel;
	public float[] GearRatio;
	public int CurrentGear;
	public float EngineRPM;
	public int currentWaypoint;
	[NonSerialized]
	public static Transform thisTransform;
	public Texture2D[] PlayerCarColor_L;
	public Texture2D[] PlayerCarColor_R;
	public float inputSteer;
	private object inputTorque;
	public float EngineTorque;
	public float MaxEngineRPM;
	public float MinEngineRPM;
	[NonSerialized]
	public static bool takingReverse;
	public GameObject arrowGameObject;
	public bool colliderFlag;
	/// <summary>
	/// Set in Awake to the most recently woken car; ResumeScript reads its parkingBarGameObject
	/// through this.
	/// </summary>
	[NonSerialized]
	public static PlayerCar_Script thisGameObject;
	public bool to_stop_ColliderFlag;
	[NonSerialized]
	public static int MobileControls;
	public int brakeValue;
	public int toStopBrake;
	public bool motorTorqueFlag;
	public float accelerationValue;
	public float Reverse_acc;
	public AudioSource MainCamera_audioSource;
	public bool ColliderFlag;
	public float centerOfMass;
	public GameObject parkingBarGameObject;
	/// <summary>
	/// Cached in Start; FixedUpdate uses it for drag and velocity.
	/// </summary>
	private Rigidbody _rigidBody;
	private float raceValue;
	public virtual void  Awake()
	{
		thisTransform = transform;
		thisGameObject = this;
	}
	/// <summary>
	/// Sets the rigidbody's centre-of-mass height to the centerOfMass field, gives a small forward
	/// push and sets gameState to 0 so FixedUpdate runs. brakeValue and toStopBrake are the
	/// hard-brake and released-brake levels used later.
	/// </summary>
	public virtual void  Start()
	{
		_rigidBody = GetComponent<Rigidbody>();
		brakeValue = 1000000;
		toStopBrake = 0;
		Vector3 center = _rigidBody.centerOfMass;
		center.y = centerOfMass;
		_rigidBody.centerOfMass = center;
		_rigidBody.AddRelativeForce((Vector3.forward * 10));
		Constant_Init.gameState = 0;
		AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.ENGINESTART);
	}
	/// <summary>
	/// Runs as a coroutine so the crash sequence can wait a second. The parking-area trigger shows
	/// the parking bar and hides the arrow; OnTriggerExit only re-shows the arrow.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider hit)
	{
		if (hit.gameObject.tag == "ArrowDisablingParK_Collider")
		{
			parkingBarGameObject.SetActive(true);
			arrowGameObject.SetActive(false);
		}
		else if (hit.gameObject.tag == "Collider" && ColliderFlag)
		{
			// Cleared before anything else, so later "Collider" contacts are ignored and the crash
			// runs once.
			ColliderFlag = false;
			if (to_stop_ColliderFlag)
			{
				Camera.main.GetComponent<SmoothFollow>().enabled = false;
				if (CrashEffect.instance)
				{
					Transform gObj;
					gObj = UnityEngine.Object.Instantiate(CrashEffect.instance.crashEffect);
					print(".driveFlag " + derivingScript.driveFlag);
					gObj.transform.position = new Vector3(transform.position.x, transform.position.y + 2, transform.position.z);
				}
				iTween.ShakeRotation(Camera.main.gameObject, iTween.Hash("amount", new Vector3(3f, 3, 3f), "time", 0.6f, "easeType", iTween.EaseType.linear));
				AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.HIT);
				MainCamera_audioSource.enabled = false;
				// Scaled time, so a paused game also holds this wait.
				yield return new WaitForSeconds(1);
				AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.ENGINEPOWERDOWN);
				to_stop_ColliderFlag = false;
				// Locks all four wheels and clears the parking script's driving and timer flags
				// before requesting the end-of-round coroutine with only its third flag set.
				FrontLeftWheel.brakeTorque = 6000;
				FrontRightWheel.brakeTorque = 6000;
				BackLeftWheel.brakeTorque = 6000;
				BackRightWheel.brakeTorque = 6000;
				colliderFlag = false;
				arrowGameObject.SetActive(false);
				parkingColliderScript.stopDrivingFlag = false;
				parkingColliderScript.timeStopFlag = false;
				StartCoroutine(parkingColliderScript.gameoverORcrashed_And_levelComplete_And_TimeOver(false, false, true, false));
			}
		}
	}
	public virtual void  OnTriggerExit(Collider hit)
	{
		if (hit.gameObject.tag == "ArrowDisablingParK_Collider")
		{
			arrowGameObject.SetActive(true);
		}
	}
	public virtual void  FixedUpdate()
	{
		// A gameState of -1 freezes all driving, gear and drag updates.
		if (Constant_Init.gameState == -1)
		{
			return ;
		}
		// Engine RPM is the mean front-wheel rpm times the current gear ratio; ShiftGears uses it
		// right away.
		EngineRPM = (((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2) * GearRatio[CurrentGear]);
		ShiftGears();
		// Mode 0 uses the input axes, 1 uses device tilt for steering, 2 uses the on-screen steer
		// value. Modes 1 and 2 read throttle from Constant_Init.HorizontalKey. Any other mode
		// leaves steering and both input fields at their previous values.
		if (MobileControls == 0)
		{
			FrontLeftWheel.steerAngle = (60 * Input.GetAxis("Horizontal"));
			FrontRightWheel.steerAngle = (60 * Input.GetAxis("Horizontal"));
			accelerationValue = Input.GetAxis("Vertical");
			raceValue = Input.GetAxis("Vertical");
		}
		else if (MobileControls == 1)
		{
			FrontLeftWheel.steerAngle = (60 * Input.acceleration.x);
			FrontRightWheel.steerAngle = (60 * Input.acceleration.x);
			accelerationValue = Constant_Init.HorizontalKey;
			raceValue = Constant_Init.HorizontalKey;
		}
		else if (MobileControls == 2)
		{
			FrontLeftWheel.steerAngle = (60 * Constant_Init.SteerValue);
			FrontRightWheel.steerAngle = (60 * Constant_Init.SteerValue);
			accelerationValue = Constant_Init.HorizontalKey;
			raceValue = Constant_Init.HorizontalKey;
		}
		// With throttle positive but neither drive nor reverse flag set, no branch matches and the
		// torques stay as they were.
		if (parkingColliderScript.stopDrivingFlag)
		{
			if ((derivingScript.driveFlag) && !(accelerationValue <= 0))
			{
				// motorTorqueFlag is set by the braking and idle branches. The first throttle step
				// after them restarts in gear 0, releases all brakes and drives all four wheels.
				// Later steps update only the front wheels.
				if (motorTorqueFlag)
				{
					motorTorqueFlag = false;
					CurrentGear = 0;
					FrontLeftWheel.brakeTorque = toStopBrake;
					FrontRightWheel.brakeTorque = toStopBrake;
					BackLeftWheel.brakeTorque = toStopBrake;
					BackRightWheel.brakeTorque = toStopBrake;
					// Torque is EngineTorque divided by the gear ratio, times throttle: 300 / 3 ×
					// 0.5 gives 50.
					FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
					FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
					BackLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
					BackRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
				}
				FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
				FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
			}
			else if ((derivingScript.reverseFlag) && !(accelerationValue <= 0))
			{
				// Reverse negates the positive throttle so the same torque formula yields negative
				// torque. accelerationValue stays negative until the next input read.
				Reverse_acc = -accelerationValue;
				accelerationValue = Reverse_acc;
				if (motorTorqueFlag)
				{
					motorTorqueFlag = false;
					CurrentGear = 0;
					FrontLeftWheel.brakeTorque = toStopBrake;
					FrontRightWheel.brakeTorque = toStopBrake;
					BackLeftWheel.brakeTorque = toStopBrake;
					BackRightWheel.brakeTorque = toStopBrake;
					FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
					FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
					BackLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
					BackRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
				}
				FrontLeftWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
				FrontRightWheel.motorTorque = (EngineTorque / GearRatio[CurrentGear]) * accelerationValue;
			}
			else if (!(accelerationValue >= 0))
			{
				motorTorqueFlag = true;
				CurrentGear = 0;
				FrontLeftWheel.brakeTorque = brakeValue * 100;
				FrontRightWheel.brakeTorque = brakeValue * 100;
				BackLeftWheel.brakeTorque = brakeValue * 100;
				BackRightWheel.brakeTorque = brakeValue * 100;
				FrontLeftWheel.motorTorque = 0;
				FrontRightWheel.motorTorque = 0;
				BackLeftWheel.motorTorque = 0;
				BackRightWheel.motorTorque = 0;
			}
			else if (accelerationValue == 0)
			{
				motorTorqueFlag = true;
				FrontLeftWheel.motorTorque = accelerationValue;
				FrontRightWheel.motorTorque = accelerationValue;
				BackLeftWheel.motorTorque = accelerationValue;
				BackRightWheel.motorTorque = accelerationValue;
				FrontLeftWheel.brakeTorque = 60;
				FrontRightWheel.brakeTorque = 60;
				BackLeftWheel.brakeTorque = 60;
				BackRightWheel.brakeTorque = 60;
			}
		}
		int speed;
		// Converts mean front-wheel rpm to km/h: rpm × 2πr / 60 gives metres per second, and × 3.6
		// gives km/h.
		speed = (int) ((((FrontLeftWheel.rpm + FrontRightWheel.rpm) / 2 * 2 * 3.1415927f * FrontRightWheel.radius / 60) * 3.6f));
		// Both flag paths treat drag the same way. Positive input sets drag to speed / 250, so 25
		// m/s gives 0.1. Negative input adds 0.5 × deltaTime × 60 each step, which is 0.6 at a
		// 0.02 s step. Zero input leaves drag unchanged.
		if (!derivingScript.reverseFlag)
		{
			if (!(raceValue <= 0))
			{
				_rigidBody.drag = _rigidBody.velocity.magnitude / 250;
			}
			else if (!(raceValue >= 0))
			{
				_rigidBody.drag = _rigidBody.drag + 0.5f * Time.deltaTime * 60;
			}
		}
		else if (!(raceValue <= 0))
		{
			_rigidBody.drag = _rigidBody.velocity.magnitude / 250;
		}
		else if (!(raceValue >= 0))
		{
			_rigidBody.drag = _rigidBody.drag + 0.5f * Time.deltaTime * 60;
		}
	}
	public virtual void  setAngularDrag(int cGear)
	{
	}
	/// <summary>
	/// Both checks can run in one call. Above MaxEngineRPM it takes the lowest-index gear whose
	/// front-left rpm × ratio falls below the max. Below MinEngineRPM it takes the highest-index
	/// gear whose product exceeds the min. With ratios {4, 3, 2}, max 1200 and 350 rpm, the
	/// products are 1400 and 1050, so gear 1. If no gear qualifies, CurrentGear stays.
	/// </summary>
	public virtual void  ShiftGears()
	{
		int AppropriateGear;
		if (EngineRPM >= MaxEngineRPM)
		{
			AppropriateGear = CurrentGear;
			for (int this_gear = 0; this_gear < GearRatio.Length; this_gear++)
			{
				if ((FrontLeftWheel.rpm * GearRatio[this_gear]) < MaxEngineRPM)
				{
					AppropriateGear = this_gear;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
		if (EngineRPM <= MinEngineRPM)
		{
			AppropriateGear = CurrentGear;
			for (int this_gear = GearRatio.Length - 1; this_gear >= 0; this_gear--)
			{
				if ((FrontLeftWheel.rpm * GearRatio[this_gear]) > MinEngineRPM)
				{
					AppropriateGear = this_gear;
					break;
				}
			}
			CurrentGear = AppropriateGear;
		}
	}
}
