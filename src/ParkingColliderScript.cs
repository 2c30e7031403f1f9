/*
 * Runs one timed parking level. FixedUpdate ticks a countdown clock each physics step while
 * trigger callbacks check whether the car sits inside the parking collider at an accepted heading.
 * When the car is parked or the clock reaches zero, FixedUpdate brakes the wheels and starts the
 * end-of-level coroutine. That coroutine switches the camera scripts, computes the time used, the
 * best time and the star rating, stores them in PlayerPrefs, and lays out the result text and
 * buttons. State is passed through flags: OnTriggerStay sets levelCompleteFlag and the triggers
 * set InsideParking_PlaceFlag, which FixedUpdate reads. The static LevelOpeningScript.Level and
 * SelectAeraScript.selectedArea are changed before later PlayerPrefs keys are built from them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class ParkingColliderScript : MonoBehaviour
{
	/// <summary>
	/// Starts with the clock running, the win/time-out check armed, driving allowed and the
	/// parking-bar shrink armed; every other bool begins false.
	/// </summary>
	public ParkingColliderScript()
	{
		timeStopFlag = true;
		mainFlag = true;
		stopDrivingFlag = true;
		prakingBarFlag1 = true;
	}

	public AdjustGUI adjustguiscr;

	public RotateAroundAnObject RotateAroundScript;

	public SmoothFollow smoothfollow;

	public Rotate_Camer Camer_rotate_in_reversr_directionScript;

	public decreasingWidthScript decreaseStar1Width;

	public decreasingWidthScript decreaseStar2Width;

	public decreasingWidthScript decreaseStar3Width;

	public PlayerCar_Script PlayerCar;

	public GuiTextUp_Down GuiTextUp_DownScript;

	public WheelCollider FrontLeftWheel;

	public WheelCollider FrontRightWheel;

	public WheelCollider BackLeftWheel;

	public WheelCollider BackRightWheel;

	/// <summary>
	/// Set only by OnTriggerStay while the heading is accepted and cleared on exit or a bad
	/// heading; OnTriggerEnter requires it before marking the car parked.
	/// </summary>
	public bool levelCompleteFlag;

	/// <summary>
	/// Once true, the next FixedUpdate with mainFlag still set treats the level as won.
	/// </summary>
	public bool InsideParking_PlaceFlag;

	public GUIText time_Guitext;

	public GUIText BextTimeText;

	public GUIText CurrentTimeText;

	public GUIText you_looseText;

	/// <summary>
	/// Gates the per-step countdown in FixedUpdate; cleared on a win or when time() runs out.
	/// </summary>
	public bool timeStopFlag;

	/// <summary>
	/// Cleared as soon as a win or time-out is handled, so the end-of-level coroutine starts at
	/// most once from FixedUpdate.
	/// </summary>
	public bool mainFlag;

	public bool stopDrivingFlag;

	public GUITexture levelORcrashedOrTimeOver_BG;

	public GUIText for_Pu_LC_TU_GO;

	public Texture2D[] gameOver_PauseLevel_Compelete_TimeUpTextures;

	public GUITexture MenuButton;

	public GUITexture RetryButton;

	public GUITexture NextLevleButton;

	public GUITexture RestartButton;

	public GUITexture ResumeButton;

	public GUIText bestTime;

	public GUITexture Star1;

	public GUITexture Star2;

	public GUITexture Star3;

	/// <summary>
	/// The clock is min : sec : monosec, counted down by time(); monosec runs down from 100 within
	/// each second.
	/// </summary>
	public int monosec;

	public int sec;

	public int min;

	private int playerprefMin;

	private int playerprefSec;

	private int playerprefMonosec;

	/// <summary>
	/// The three key fields name the PlayerPrefs entries that hold this level's best minutes,
	/// seconds and monoseconds.
	/// </summary>
	public string levelWise_minuteKeys;

	public string levelWise_secondsKeys;

	public string levelWise_monoSeconds;

	/// <summary>
	/// Star thresholds are compared separately: a tier needs used minutes at or below its minute
	/// value and used seconds at or below its second value.
	/// </summary>
	public int threeStar_min_value;

	public int threeStar_sec_value;

	public int twoStar_min_value;

	public int twoStar_sec_value;

	public int oneStar_min_value;

	public int oneStar_sec_value;

	private int toShowBestMinute;

	private int toShowBestSeconds;

	private int toShowBestMonoSec;

	/// <summary>
	/// When false, the clock stops after the first run-out of seconds instead of borrowing a
	/// minute.
	/// </summary>
	public bool level_wise_minute_Flag;

	/// <summary>
	/// Three inclusive ranges of the car's Y euler angle, [1,2], [3,4] and [5,6], that count as a
	/// correct parking heading.
	/// </summary>
	public int rotateValue1;

	public int rotateValue2;

	public int rotateValue3;

	public int rotateValue4;

	public int rotateValue5;

	public int rotateValue6;

	private int usedMinutes;

	private int usedSeconds;

	private int usedMonoSeconds;

	/// <summary>
	/// Snapshot of the starting clock taken in Start, used to derive the time used.
	/// </summary>
	private int givenMinute;

	private int givenSeconds;

	private int givenMonoSeconds;

	public Transform PlayerCarTransform;

	[NonSerialized]
	public static int clrearArea;

	/// <summary>
	/// Seconds reloaded when a minute is borrowed, and the base used to borrow when the used
	/// seconds go negative.
	/// </summary>
	public int reintiliazetheValueofSec;

	public AudioSource mainCamera_audioSource;

	public GUITexture timeRunnerGuiTexture;

	public Texture2D timeRunner1;

	public Texture2D timeRunner2;

	public Texture2D timeRunner3;

	public Texture2D timeRunnerempty;

	/// <summary>
	/// Stored star count for this area and level: -1 when the entry is absent, otherwise 0 to 3.
	/// </summary>
	public int values;

	public string levelname;

	public bool levelCompleteFlag1;

	public GUITexture ParkingBarGuiTexture;

	public parkingBarScript parkingbar_Script;

	public bool Condition1;

	public bool Condition2;

	public bool Condition3;

	/// <summary>
	/// Starts false and is set only after a shrink, so a widening can only undo an earlier shrink;
	/// prakingBarFlag1 allows one shrink per entry into the collider.
	/// </summary>
	public bool prakingBarFlag;

	public bool prakingBarFlag1;

	public GameObject barGameObject;

	public bool barflag;

	/// <summary>
	/// Makes sure the low-time blink starts only once.
	/// </summary>
	private bool blinkFlag;

	// Use this for initialization
	public virtual void Start()
 {
		BextTimeText.text = ConstantStrings.BestTime;
		CurrentTimeText.text = ConstantStrings.TimeTaken;
		you_looseText.text = ConstantStrings.youLoose;
		// Saved before any tick so the end-of-level coroutine can subtract the remaining clock
		// from it.
		givenMinute = min;
		givenSeconds = sec;
		givenMonoSeconds = monosec;
		// With no stored best yet, each best component defaults to the full starting time.
		playerprefMin = PlayerPrefs.GetInt(levelWise_minuteKeys, givenMinute); //min
		playerprefSec = PlayerPrefs.GetInt(levelWise_secondsKeys, givenSeconds); //sec
		playerprefMonosec = PlayerPrefs.GetInt(levelWise_monoSeconds, givenMonoSeconds); //monosec
		// The key has the form A-<area>-L-<level>; its value picks the runner texture for 3, 2 or
		// 1 stars, and any other value, including the -1 default, picks the empty one.
		values = PlayerPrefs.GetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, -1);
		print(("LevelOpeningScript.Level = " + LevelOpeningScript.Level));
		if ((values != 3))
		{
			if ((values == 2))
			{
				timeRunnerGuiTexture.texture = timeRunner2;
			}
			else if ((values == 1))
			{
				timeRunnerGuiTexture.texture = timeRunner1;
			}
			else
			{
				timeRunnerGuiTexture.texture = timeRunnerempty;
			}
		}
		else
		{
			timeRunnerGuiTexture.texture = timeRunner3;
		}
		levelname = " " + ConstantStrings.Area + SelectAeraScript.selectedArea + "  " + ConstantStrings.Level + LevelOpeningScript.Level;
		// Drops the area/level title using the shared GuiTextUp_DownScript helper.
		StartCoroutine(GuiTextUp_DownScript.Down(0, 220, levelname, false));
	}

	
	/// <summary>
	/// Because it returns IEnumerator, Unity runs it as a coroutine. The heading is tested at
	/// entry, then after 2 seconds the flags are re-read, so levelCompleteFlag from OnTriggerStay
	/// and a full parking bar (count 4) must hold by then.
	/// </summary>
	public virtual IEnumerator OnTriggerEnter(Collider hit)
 {
		// eulerAngles.y lies in [0, 360), so each condition checks one range; for example, with a
		// range of 80 to 100, a heading of 95 passes and 110 fails.
		Condition1 = ((!(PlayerCarTransform.eulerAngles.y < rotateValue1)) ? PlayerCarTransform.eulerAngles.y <= rotateValue2 : false);
		Condition2 = ((!(PlayerCarTransform.eulerAngles.y < rotateValue3)) ? PlayerCarTransform.eulerAngles.y <= rotateValue4 : false);
		Condition3 = ((!(PlayerCarTransform.eulerAngles.y < rotateValue5)) ? PlayerCarTransform.eulerAngles.y <= rotateValue6 : false);
		if ((hit.gameObject.tag == "Parking_Place_Inside_Collider") && (Condition1 || Condition2 || Condition3))
		{
			yield return new WaitForSeconds(2f);
			if (PlayerCar.colliderFlag && levelCompleteFlag && (parkingbar_Script.count == 4))
			{
				InsideParking_PlaceFlag = true;
				mainCamera_audioSource.enabled = false;
				AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.ENGINEPOWERDOWN);
			}
		}
	}

	
	/// <summary>
	/// Unity calls this on every physics step while the colliders overlap, and each call starts a
	/// fresh coroutine. The one-shot flags stop these overlapping instances from resizing the bar
	/// more than once per state change.
	/// </summary>
	public virtual IEnumerator OnTriggerStay(Collider hit)
 {
		if ((hit.gameObject.tag == "Parking_Place_Inside_Collider") && (!InsideParking_PlaceFlag))
		{
			Condition1 = ((!(PlayerCarTransform.eulerAngles.y < rotateValue1)) ? PlayerCarTransform.eulerAngles.y <= rotateValue2 : false);
			Condition2 = ((!(PlayerCarTransform.eulerAngles.y < rotateValue3)) ? PlayerCarTransform.eulerAngles.y <= rotateValue4 : false);
			Condition3 = ((!(PlayerCarTransform.eulerAngles.y < rotateValue5)) ? PlayerCarTransform.eulerAngles.y <= rotateValue6 : false);
			if ((Condition1 || Condition2) || Condition3)
			{
				// Set before the wait so that a pending OnTriggerEnter coroutine sees it when its
				// own 2-second wait ends.
				levelCompleteFlag = true;
				yield return new WaitForSeconds(2f);
				if (prakingBarFlag)
				{
					prakingBarFlag = false;
					Rect recttemp = ParkingBarGuiTexture.pixelInset;
					// Widening by 24 units and moving x left by 1.5, both scaled by
					// AdjustGUI.wmult, exactly reverses the shrink done in the else branch.
					recttemp.width = (recttemp.width + (24 * AdjustGUI.wmult));
					ParkingBarGuiTexture.pixelInset = recttemp;
					Rect recttemp_0 = ParkingBarGuiTexture.pixelInset;
					recttemp_0.x = (ParkingBarGuiTexture.pixelInset.x - (1.5f * AdjustGUI.wmult));
					ParkingBarGuiTexture.pixelInset = recttemp_0;
				}
				// Re-checks InsideParking_PlaceFlag after the wait because another overlapping
				// instance or OnTriggerEnter may already have set it.
				if ((!InsideParking_PlaceFlag) && PlayerCar.colliderFlag && levelCompleteFlag && (parkingbar_Script.count == 4))
				{
					InsideParking_PlaceFlag = true;
					mainCamera_audioSource.enabled = false;
					AudioControllingScript.audioControlling.ControllingAudio(ConstantScript.ENGINEPOWERDOWN);
				}
			}
			else
			{
				levelCompleteFlag = false;
				if (prakingBarFlag1)
				{
					prakingBarFlag1 = false;
					// prakingBarFlag1 is cleared before the wait, so later steps that keep a bad
					// heading do not queue further shrinks until OnTriggerExit re-arms it.
					yield return new WaitForSeconds(1.5f);
					prakingBarFlag = true;
					Rect recttemp_1 = ParkingBarGuiTexture.pixelInset;
					recttemp_1.width = (recttemp_1.width - (24 * AdjustGUI.wmult));
					ParkingBarGuiTexture.pixelInset = recttemp_1;
					Rect recttemp_2 = ParkingBarGuiTexture.pixelInset;
					recttemp_2.x = (ParkingBarGuiTexture.pixelInset.x + (1.5f * AdjustGUI.wmult));
					ParkingBarGuiTexture.pixelInset = recttemp_2;
				}
			}
		}
	}

	public virtual void OnTriggerExit(Collider hit)
 {
		if ((hit.gameObject.tag == "Parking_Place_Inside_Collider"))
		{
			// Leaving the slot clears the heading result and re-arms the one-time bar shrink for
			// the next entry.
			levelCompleteFlag = false;
			prakingBarFlag1 = true;
		}
	}

	public virtual void FixedUpdate()
 {
		if (timeStopFlag)
			time();
		if (mainFlag)
		{
			// The first test fires once the car is parked, whether time is left or the clock has
			// just hit exactly zero.
			if (((((min == 0) || (min != 0)) && (sec != 0)
						&& ((monosec != 0)))
						&& InsideParking_PlaceFlag)
						||
						(((((min == 0) && (sec == 0))
						&& ((monosec == 0)))
						&& InsideParking_PlaceFlag))
						)
			{
				// Heavy brake torque on all four wheels holds the car still during the win
				// sequence.
				FrontLeftWheel.brakeTorque = 10000;
				FrontRightWheel.brakeTorque = 10000;
				BackLeftWheel.brakeTorque = 10000;
				BackRightWheel.brakeTorque = 10000;
				// Clearing both flags freezes the clock at the remaining time, which the coroutine
				// then subtracts from the starting time.
				timeStopFlag = false;
				mainFlag = false;
				StartCoroutine(this.gameoverORcrashed_And_levelComplete_And_TimeOver(true, false, false, false));
			}
			else if ((((min == 0) && (sec == 0))
						&& ((monosec == 0))
						&& (!InsideParking_PlaceFlag)))
			{
				FrontLeftWheel.brakeTorque = 10000;
				FrontRightWheel.brakeTorque = 10000;
				BackLeftWheel.brakeTorque = 10000;
				BackRightWheel.brakeTorque = 10000;
				mainFlag = false;
				StartCoroutine(this.gameoverORcrashed_And_levelComplete_And_TimeOver(false, true, false, false));
			}
		}
	}

	/// <summary>
	/// Called once per physics step, so monosec falls by 1 per step. Example: at 1 : 1 : 1 with a
	/// minute flag set, monosec hits 0, sec hits 0 and min becomes 0, so the clock reloads to 0 :
	/// reintiliazetheValueofSec : 100.
	/// </summary>
	public virtual void time()
 {
		monosec--;
		if ((monosec == 0))
		{
			sec--;
			if ((sec == 0))
			{
				if (level_wise_minute_Flag)
				{
					min--;
					// Running past zero minutes pins the clock at 0 : 0 : 0 and stops it, which
					// FixedUpdate reads as a time-out unless the car is parked.
					if ((min < 0))
					{
						sec = 0;
						monosec = 0;
						min = 0;
						timeStopFlag = false;
					}
					else
					{
						sec = reintiliazetheValueofSec;
						monosec = 100;
					}
				}
				else
				{
					sec = 0;
					monosec = 0;
					timeStopFlag = false;
				}
			}
			else
			{
				monosec = 100;
			}
		}
		// Refreshes the on-screen clock on every tick.
		time_Guitext.text = " " + min + " : " + sec + " : " + monosec;
		// Starts the warning blink once, when five or fewer seconds remain in the last minute.
		if (((min == 0) && (sec <= 5) && (!blinkFlag)))
		{
			blinkFlag = true;
			StartCoroutine(CrashEffect.instance.Blink());
		}
	}

	/// <summary>
	/// Only the first true flag is acted on: level complete, time over, crash, then pause. Every
	/// path ends with an interstitial ad request, which comes only after all waits of the chosen
	/// branch have finished.
	/// </summary>
	public virtual IEnumerator gameoverORcrashed_And_levelComplete_And_TimeOver(bool fLevelCompeleteFlag, bool TimeOver, bool gameOverORCrashed, bool pause)
 {
		int tempStar = 0;
		if (fLevelCompeleteFlag)
		{
			PlayerCar_Script.thisGameObject.parkingBarGameObject.SetActive(false);
			levelCompleteFlag1 = true;
			print("WinEffect");
			if (CrashEffect.instance)
			{
				Transform winEffectClone = Instantiate(CrashEffect.instance.winffect);
				winEffectClone.transform.position = new Vector3(transform.position.x, (transform.position.y + 2), transform.position.z);
			}
			StartCoroutine(GuiTextUp_DownScript.Down(1, 180, "none", true));
			// Time used is the start minus the remainder, with borrowing. Example: start 1:30:50,
			// remainder 0:45:80, reload value 60. Monoseconds -30 become 70 and borrow a second;
			// seconds -16 become 44 and borrow a minute, giving 0:44:70.
			usedMinutes = (givenMinute - min);
			usedSeconds = (givenSeconds - sec);
			usedMonoSeconds = (givenMonoSeconds - monosec);
			if ((usedMonoSeconds < 0))
			{
				usedMonoSeconds = (usedMonoSeconds + 100);
				usedSeconds--;
			}
			if ((usedSeconds < 0))
			{
				usedSeconds = (usedSeconds + reintiliazetheValueofSec);
				usedMinutes--;
			}
			// Must run after the used time is final, since it compares and stores these values.
			BestTime();
			stopDrivingFlag = false;

			// Swaps the follow camera for the orbit script during the 5-second celebration.
			smoothfollow.enabled = false;
			RotateAroundScript.enabled = true;
			yield return new WaitForSeconds(5f);
			time_Guitext.enabled = false;
			Star1.enabled = false;
			Star2.enabled = false;
			Star3.enabled = false;
			RotateAroundScript.enabled = false;
			size_of_textureAnd_Enabled(true, true, true, false, false
			                           						 , 0, 15, 180, 340, 280, 340, 240);
			// Tiers are tested from best to worst and the first match wins; tempStar stays 0 and
			// all stars stay hidden when no tier matches.
			if ((usedMinutes <= threeStar_min_value)
						&& (usedSeconds <= threeStar_sec_value))
			{
				tempStar = 3;
				Rect recttemp_3 = Star1.pixelInset;
				recttemp_3.x = (200 * AdjustGUI.wmult);
				Star1.pixelInset = recttemp_3;
				Rect recttemp_4 = Star1.pixelInset;
				recttemp_4.y = (200 * AdjustGUI.hmult);
				Star1.pixelInset = recttemp_4;
				
				Rect recttemp_5 = Star2.pixelInset;
				recttemp_5.x = (230 * AdjustGUI.wmult);
				Star2.pixelInset = recttemp_5;
				Rect recttemp_6 = Star2.pixelInset;
				recttemp_6.y = (200 * AdjustGUI.hmult);
				Star2.pixelInset = recttemp_6;
				
				Rect recttemp_7 = Star3.pixelInset;
				recttemp_7.x = (260 * AdjustGUI.wmult);
				Star3.pixelInset = recttemp_7;
				Rect recttemp_8 = Star3.pixelInset;
				recttemp_8.y = (200 * AdjustGUI.hmult);
				Star3.pixelInset = recttemp_8;
			}
			else if ((usedMinutes <= twoStar_min_value) && (usedSeconds <= twoStar_sec_value))
			{
				tempStar = 2;
				Rect recttemp_9 = Star1.pixelInset;
				recttemp_9.x = (200 * AdjustGUI.wmult);
				Star1.pixelInset = recttemp_9;
				Rect recttemp_10 = Star1.pixelInset;
				recttemp_10.y = (200 * AdjustGUI.hmult);
				Star1.pixelInset = recttemp_10;
				
				Rect recttemp_11 = Star2.pixelInset;
				recttemp_11.x = (230 * AdjustGUI.wmult);
				Star2.pixelInset = recttemp_11;
				Rect recttemp_12 = Star2.pixelInset;
				recttemp_12.y = (200 * AdjustGUI.hmult);
				Star2.pixelInset = recttemp_12;
				
			}
			else if ((usedMinutes <= oneStar_min_value) && (usedSeconds <= oneStar_sec_value))
			{
				tempStar = 1;

				Rect recttemp_13 = Star1.pixelInset;
				recttemp_13.x = (230 * AdjustGUI.wmult);
				Star1.pixelInset = recttemp_13;
				Rect recttemp_14 = Star1.pixelInset;
				recttemp_14.y = (200 * AdjustGUI.hmult);
				Star1.pixelInset = recttemp_14;

			}
			else
			{
				Star1.enabled = false;
				Star2.enabled = false;
				Star3.enabled = false;
			}
			// Finishing level 10 moves play to the next area. The stored stars are raised, never
			// lowered, then the area is incremented inside the key expression, an A-<area> entry
			// is set to 0, and level 1 of the new area gets 0 if it has no entry.
			if ((LevelOpeningScript.Level == 10))
			{
				int getStarofLevel = PlayerPrefs.GetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, -1);
				if ((getStarofLevel < tempStar))
				{
					PlayerPrefs.SetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, tempStar);
				}
				
				// The prefix increment changes the static area before the key is built, so every
				// later key in this branch uses the new area.
				PlayerPrefs.SetInt("A-" + ++SelectAeraScript.selectedArea, 0);
				LevelOpeningScript.Level = 1;
				int getLockBool = PlayerPrefs.GetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, -1);
				if ((getLockBool < 0))
				{
					PlayerPrefs.SetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, 0);
					
				}
			}
			else
			{
				print(("LevelOpeningScript.Level=" + LevelOpeningScript.Level));
				int getStarofLevel = PlayerPrefs.GetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, -1);
				if ((getStarofLevel < tempStar))
				{
					PlayerPrefs.SetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, tempStar);
				}
				// This advances LevelOpeningScript.Level, so later code sees the next level
				// number, not the one just won.
				UnlockAnotherLevel(true, false);
			}
			
			CurrentTimeText.text = (" " + ConstantStrings.TimeTaken);
			CurrentTimeText.enabled = true;
			// Result lines appear one second apart: the time-taken label, the used time, the
			// best-time label, then the best time.
			StartCoroutine(TextMovement(CurrentTimeText, 150, true));
			yield return new WaitForSeconds(1f);
			{
				time_Guitext.text = usedMinutes + " : " + usedSeconds + " : " + usedMonoSeconds;
				Vector2 vectemp = time_Guitext.pixelOffset;
				vectemp.x = bestTime.pixelOffset.x;
				time_Guitext.pixelOffset = vectemp;
				Vector2 vectemp_0 = time_Guitext.pixelOffset;
				vectemp_0.y = (190 * AdjustGUI.hmult);
				time_Guitext.pixelOffset = vectemp_0;
				time_Guitext.enabled = true;
				StartCoroutine(TextMovement(time_Guitext, 250, false));
				yield return new WaitForSeconds(1f);
				BextTimeText.text = (" " + ConstantStrings.BestTime);
				BextTimeText.enabled = true;
				StartCoroutine(TextMovement(BextTimeText, 150, true));
				yield return new WaitForSeconds(1f);
				bestTime.text = toShowBestMinute + " : " + toShowBestSeconds + " : " + toShowBestMonoSec;
				bestTime.enabled = true;
				StartCoroutine(TextMovement(bestTime, 250, false));
				// Each earned star is animated one second after the previous one, in order.
				if ((tempStar == 3))
				{
					yield return new WaitForSeconds(1f);
					StartCoroutine(decreaseStar1Width.decreaseWidth());
					yield return new WaitForSeconds(1f);
					StartCoroutine(decreaseStar2Width.decreaseWidth());
					yield return new WaitForSeconds(1f);
					StartCoroutine(decreaseStar3Width.decreaseWidth());
				}
				else if ((tempStar == 2))
				{
					yield return new WaitForSeconds(1f);
					StartCoroutine(decreaseStar1Width.decreaseWidth());
					yield return new WaitForSeconds(1f);
					StartCoroutine(decreaseStar2Width.decreaseWidth());
				}
				else if ((tempStar == 1))
				{
					yield return new WaitForSeconds(1f);
					StartCoroutine(decreaseStar1Width.decreaseWidth());
				}
			}
		}
		else if (TimeOver)
		{
			print("TimeOver");
			// The time-over path brakes only the front wheels through PlayerCar, on top of the
			// four-wheel braking already done in FixedUpdate.
			CrashEffect.instance.StopBlink();
			PlayerCar_Script.thisGameObject.parkingBarGameObject.SetActive(false);
			stopDrivingFlag = false;
			levelCompleteFlag = false;
			PlayerCar.FrontRightWheel.brakeTorque = 10000;
			PlayerCar.FrontLeftWheel.brakeTorque = 10000;
			Star1.enabled = false;
			Star2.enabled = false;
			Star3.enabled = false;
			Vector2 vectemp_1 = you_looseText.pixelOffset;
			vectemp_1.y = (190 * AdjustGUI.hmult);
			you_looseText.pixelOffset = vectemp_1;
			you_looseText.text = (" " + ConstantStrings.youLoose);
			smoothfollow.enabled = false;
			RotateAroundScript.enabled = true;
			StartCoroutine(MoveDownText());
			yield return new WaitForSeconds(0.25f);
			smoothfollow.enabled = false;
			yield return new WaitForSeconds(3f);
			time_Guitext.enabled = false;
			you_looseText.enabled = true;
			StartCoroutine(TextMovement(you_looseText, 150, true));
			// Index 1 selects the time-over message and shows Menu and Retry.
			size_of_textureAnd_Enabled(true, false, false, true, false
			                           						 , 1, 70, 180, 340, 280, 340, 230);
		}
		else if (gameOverORCrashed)
		{
			PlayerCar_Script.thisGameObject.parkingBarGameObject.SetActive(false);
			StartCoroutine(GuiTextUp_DownScript.Down(0, 180, "none", true));
			stopDrivingFlag = false;
			smoothfollow.enabled = false;
			RotateAroundScript.enabled = true;
			yield return new WaitForSeconds(5f);
			RotateAroundScript.enabled = false;
			Camer_rotate_in_reversr_directionScript.enabled = false;
			Star1.enabled = false;
			Star2.enabled = false;
			Star3.enabled = false;
			time_Guitext.enabled = false;
			// Index 2 selects the crash message, with Menu at 70 and Restart at 280.
			size_of_textureAnd_Enabled(true, true, false, false, false
			                           						 , 2, 70, 280, 340, 280, 340, 232);
			print("GameOVer");
		}
		else if (pause)
		{
			PlayerCar_Script.thisGameObject.parkingBarGameObject.SetActive(false);
			Star1.enabled = false;
			Star2.enabled = false;
			Star3.enabled = false;
			time_Guitext.enabled = false;
			// Pause has no waits, so the panel with Menu, Restart and Resume appears immediately.
			size_of_textureAnd_Enabled(true, true, false, false, true
			                           						 , 3, 15, 180, 340, 280, 340, 252);
		}
		JCBridge.LaunchAdInterstitial();
		JCBridge.EnableRemoveAdButton(true);
	}

	/// <summary>
	/// Leaves LevelOpeningScript.Level changed as a side effect. Completion moves to the next level
	/// and gives it a 0 entry if it is absent or negative. Restart sets the current level's entry
	/// to -1 when it is 0 or absent, then steps Level back by one.
	/// </summary>
	public virtual void UnlockAnotherLevel(bool levelcomplete, bool restart)
 {
		if (levelcomplete)
		{
			LevelOpeningScript.Level++;
			int getLevelLockValue = PlayerPrefs.GetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, -1);
			if ((getLevelLockValue < 0))
			{
				PlayerPrefs.SetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, 0);
			}
		}
		else if (restart)
		{
			int getLevelLockValue = PlayerPrefs.GetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, -1);
			if ((getLevelLockValue <= 0))
			{
				PlayerPrefs.SetInt("A-" + SelectAeraScript.selectedArea + "-L-" + LevelOpeningScript.Level, -1);
			}
			LevelOpeningScript.Level--;
		}
	}

	/// <summary>
	/// Compares the run with the best loaded in Start and always writes all three best components
	/// back, either the new or the old values. toShowBest* keep the values to display.
	/// </summary>
	public virtual void BestTime()
 {
		if ((usedMinutes <= playerprefMin))
		{
			toShowBestMinute = usedMinutes;
			PlayerPrefs.SetInt(levelWise_minuteKeys, usedMinutes);
		}
		else
		{
			toShowBestMinute = playerprefMin;
			PlayerPrefs.SetInt(levelWise_minuteKeys, playerprefMin);
		}
		// The run's seconds are kept when both minutes and seconds are no worse, or when the
		// minutes are strictly better.
		if (((usedMinutes <= playerprefMin)
					&& (usedSeconds <= playerprefSec))
					||
					((usedMinutes < playerprefMin) && (usedSeconds > playerprefSec))
					)
		{
			toShowBestSeconds = usedSeconds;
			PlayerPrefs.SetInt(levelWise_secondsKeys, usedSeconds);
		}
		else
		{
			toShowBestSeconds = playerprefSec;
			PlayerPrefs.SetInt(levelWise_secondsKeys, playerprefSec);
		}
		// Monoseconds are kept when the minutes are strictly better, or when the minutes tie and
		// the seconds and monoseconds show the run is no slower.
		if ((usedMinutes < playerprefMin)
					||
					((usedMinutes == playerprefMin)
					&& (((usedSeconds <= playerprefSec)
					&& (usedMonoSeconds <= playerprefMonosec))
					||
					((usedSeconds < playerprefSec) && (usedMonoSeconds > playerprefMonosec))))
					)
		{
			toShowBestMonoSec = usedMonoSeconds;
			PlayerPrefs.SetInt(levelWise_monoSeconds, usedMonoSeconds);
		}
		else
		{
			toShowBestMonoSec = playerprefMonosec;
			PlayerPrefs.SetInt(levelWise_monoSeconds, playerprefMonosec);
		}
	}

	/// <summary>
	/// Slides the time-over message down from 50 pixels above the top in 10-pixel steps until it is
	/// below 90% of the screen height; at height 600 that goes from 650 to 540 in 12 steps.
	/// </summary>
	public virtual IEnumerator MoveDownText()
 {
		Vector2 vectemp = for_Pu_LC_TU_GO.pixelOffset;
		vectemp.x = (AdjustGUI.wmult * 240);
		for_Pu_LC_TU_GO.pixelOffset = vectemp;
		for_Pu_LC_TU_GO.text = ConstantScript.Texts[1];
		for_Pu_LC_TU_GO.enabled = true;
		int i = ((Screen.height + 50));
		while ((i >= (Screen.height * 0.9f)))
		{
			yield return new WaitForSeconds(0.00001f);
			Vector2 vectemp_0 = for_Pu_LC_TU_GO.pixelOffset;
			vectemp_0.y = i;
			for_Pu_LC_TU_GO.pixelOffset = vectemp_0;
			i -= 10;
		}
	}

	/// <summary>
	/// Shows the result background and ConstantScript.Texts[index] at x = w6 * wmult. Buttons
	/// appear only when Mainmenu is true; each requested button is placed at x = wN * wmult on a
	/// shared row at 56 * hmult.
	/// </summary>
	public virtual void size_of_textureAnd_Enabled(bool Mainmenu, bool Restart, bool Nextlevel, bool Retry, bool pause
	                                                , int index, int w1, int w2, int w3, int w4, int w5, int w6)
 {
		levelORcrashedOrTimeOver_BG.enabled = true;
		for_Pu_LC_TU_GO.enabled = true;
		float xtemp = (AdjustGUI.wmult * w6);
		Vector2 vectemp = for_Pu_LC_TU_GO.pixelOffset;
		vectemp.x = xtemp;
		for_Pu_LC_TU_GO.pixelOffset = vectemp;
		for_Pu_LC_TU_GO.text = ConstantScript.Texts[index];
		if (Mainmenu)
		{
			{
				float xtemp_0 = (w1 * AdjustGUI.wmult);
				Rect recttemp = MenuButton.pixelInset;
				recttemp.x = xtemp_0;
				MenuButton.pixelInset = recttemp;
				float ytemp = (56 * AdjustGUI.hmult);
				Rect recttemp_0 = MenuButton.pixelInset;
				recttemp_0.y = ytemp;
				MenuButton.pixelInset = recttemp_0;
				MenuButton.enabled = true;
				if (Restart)
				{
					float xtemp_1 = (w2 * AdjustGUI.wmult);
					Rect recttemp_1 = RestartButton.pixelInset;
					recttemp_1.x = xtemp_1;
					RestartButton.pixelInset = recttemp_1;
					float ytemp_0 = (56 * AdjustGUI.hmult);
					Rect recttemp_2 = RestartButton.pixelInset;
					recttemp_2.y = ytemp_0;
					RestartButton.pixelInset = recttemp_2;
					RestartButton.enabled = true;
				}
				if (Nextlevel)
				{
					float xtemp_2 = (w3 * AdjustGUI.wmult);
					Rect recttemp_3 = NextLevleButton.pixelInset;
					recttemp_3.x = xtemp_2;
					NextLevleButton.pixelInset = recttemp_3;
					float ytemp_1 = (56 * AdjustGUI.hmult);
					Rect recttemp_4 = NextLevleButton.pixelInset;
					recttemp_4.y = ytemp_1;
					NextLevleButton.pixelInset = recttemp_4;
					NextLevleButton.enabled = true;
				}
				if (Retry)
				{
					float xtemp_3 = (w4 * AdjustGUI.wmult);
					Rect recttemp_5 = RetryButton.pixelInset;
					recttemp_5.x = xtemp_3;
					RetryButton.pixelInset = recttemp_5;
					float ytemp_2 = (56 * AdjustGUI.hmult);
					Rect recttemp_6 = RetryButton.pixelInset;
					recttemp_6.y = ytemp_2;
					RetryButton.pixelInset = recttemp_6;
					RetryButton.enabled = true;
				}
				if (pause)
				{
					float xtemp_4 = (w5 * AdjustGUI.wmult);
					Rect recttemp_7 = ResumeButton.pixelInset;
					recttemp_7.x = xtemp_4;
					ResumeButton.pixelInset = recttemp_7;
					float ytemp_3 = (56 * AdjustGUI.hmult);
					Rect recttemp_8 = ResumeButton.pixelInset;
					recttemp_8.y = ytemp_3;
					ResumeButton.pixelInset = recttemp_8;
					ResumeButton.enabled = true;
				}
			}
		}
	}

	/// <summary>
	/// Hides the background and message, then the first true flag picks which buttons to hide;
	/// resume also brings back the running clock text.
	/// </summary>
	public virtual void disablingTexture(bool retry, bool resume, bool restart)
 {
		levelORcrashedOrTimeOver_BG.enabled = false;
		for_Pu_LC_TU_GO.enabled = false;
		if (retry)
		{
			MenuButton.enabled = false;
			RetryButton.enabled = false;
		}
		else if (resume)
		{
			time_Guitext.enabled = true;
			MenuButton.enabled = false;
			RestartButton.enabled = false;
			ResumeButton.enabled = false;
		}
		else if (restart)
		{
			MenuButton.enabled = false;
			RestartButton.enabled = false;
			ResumeButton.enabled = false;
			NextLevleButton.enabled = false;
		}
	}

	/// <summary>
	/// Each step waits about one frame and moves the text 25 units, scaled by wmult. Moving right
	/// goes 0, 25, ... up to cond, for example 7 steps for 150. Moving left goes down from 390
	/// while it stays at least cond, so cond 250 stops at 265.
	/// </summary>
	public virtual IEnumerator TextMovement(GUIText guitText, int cond, bool leftSide)
 {
		if (leftSide)
		{
			
			{
				int i = 0;
				while ((i <= cond))
				{
					yield return new WaitForSeconds(0.000001f);
					Vector2 vectemp = guitText.pixelOffset;
					float xtemp = (i * AdjustGUI.wmult);
					vectemp.x = xtemp;
					guitText.pixelOffset = vectemp;
					i += 25;
				}
			}
		}
		else
		{
			
			{
				int i = 390;
				
				while ((i >= cond))
				{
					yield return new WaitForSeconds(0.000001f);
					Vector2 vectemp_0 = guitText.pixelOffset;
					float xtemp_0 = (i * AdjustGUI.wmult);
					vectemp_0.x = xtemp_0;
					guitText.pixelOffset = vectemp_0;
					i -= 25;
				}
			}
		}
	}
}
