/*
 * Runs one timed survival round: each frame Update moves a monster between rooms on a countdown,
 * drains a battery charge, advances an on-screen clock, and loads scene 2 on a win or a loss. The
 * camera, light and door-lock handlers each add or remove one from speedUncharge, which sets the
 * drain rate. A win count stored in PlayerPrefs is read in Start and sets how many far-room visits
 * remain before randTwo stops picking the far branch. Update does nothing until Start sets
 * gameReady.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainScript : MonoBehaviour
{
	public GameObject door;

	public Camera[] cams;

	public Canvas canvasWatch;

	public GameObject panelCams;

	private bool camsActive = true;

	private bool gameReady = false;

	public Text openOrClose;

	public GameObject lightDoor;

	private bool lightOn = true;

	public GameObject zombie;

	private Animator zomAnim;

	private string currentAnimName;

	public Transform[] zombiePoints;

	/// <summary>
	/// Index into zombiePoints; room 6 is the one that counts as inside.
	/// </summary>
	int currentRoom = 5;

	bool monsterInside = false;

	float timeToStay = 8.0f;

	/// <summary>
	/// Seconds left before a loss once the monster is inside with the door unlocked; redrawn on
	/// each new visit.
	/// </summary>
	float timeBack = 5.0f;

	bool notLoose = true;

	/// <summary>
	/// Round length in seconds; testTime shows one clock hour per 60 seconds.
	/// </summary>
	float timeToSurvive = 300.0f;

	int charge = 100;

	int speedUncharge = 1;

	/// <summary>
	/// At the base rate of 1, chargeTik grows 0.15 per second, so one percent drops about every 6.7
	/// seconds.
	/// </summary>
	float speedChargeKoef = 0.15f;

	float timerStay = 0.0f;

	bool doorLocked = false;

	bool rndGetted = false;

	public Text timeText;

	int winsCnt;

	/// <summary>
	/// Far-room visits left; rooms 3 and 5 each use one.
	/// </summary>
	int porogFarRooms = 50;

	public Text chargeText;

	float chargeTik = 0.0f;

	void Start ()
	{
		winsCnt = PlayerPrefs.GetInt ("winsCnt", 0);
		porogFarRooms = getMaxFarRoomsOnLevel ();
		zomAnim = zombie.GetComponent<Animator> ();
		activeCam (0);
		onOpenCamsClick ();
		onBtnLight ();
		// The two toggles above flipped cameras and light off, each subtracting one and leaving
		// -1, so the base rate is set again here.
		speedUncharge = 1;
		gameReady = true;
	}

	/// <summary>
	/// Zero wins gives 50 and each win takes off 10, down to 10 for four or more wins; a negative
	/// count also gets 10.
	/// </summary>
	int getMaxFarRoomsOnLevel()
	{
		int retValInt = 50;
		switch(winsCnt)
		{
		case 0:		
			retValInt = 50;
			break;
		case 1:		
			retValInt = 40;
			break;
		case 2:		
			retValInt = 30;
			break;
		case 3:		
			retValInt = 20;
			break;
		case 4:		
		default:
			retValInt = 10;
			break;
		}
		return retValInt;
	}

	/// <summary>
	/// Needs at least six cameras. The canvas camera changes only for indexes 1 to 5, so going back
	/// to camera 0 keeps the last one chosen.
	/// </summary>
	void activeCam (int index)
	{
		for (int i = 0; i < 6; i++) {
			if (i == index) {
				cams [i].enabled = true;
				if (i != 0) {
					canvasWatch.worldCamera = cams [i];
				}
			}  else {
				cams [i].enabled = false;
			}
		}
	}

	public void onBackClick ()
	{
		activeCam (0);
	}

	public void onOpenCamsClick ()
	{
		if (charge > 0) {
			camsActive = !camsActive;
			if (camsActive) {
				panelCams.gameObject.SetActive (true);
				speedUncharge++;
			} else {
				panelCams.gameObject.SetActive (false);
				speedUncharge--;
			}
		}
	}

	public void onChooseCamClick (int index)
	{
		activeCam (index);
	}
	public void onBtnLight ()
	{
		if (charge > 0) {
			lightOn = !lightOn;
			if (lightOn) {
				lightDoor.gameObject.SetActive (true);
				speedUncharge++;
			} else {
				lightDoor.gameObject.SetActive (false);
				speedUncharge--;
			}
		}
	}

	/// <summary>
	/// Puts the zombie at point 0 with the jumping animation and resets the stored win count to
	/// zero.
	/// </summary>
	void onLoose()
	{
		notLoose = false;
		currentRoom = 0;
		moveMonster ();

		zomAnim.Play (chooseAnim (0));
		PlayerPrefs.SetInt ("winsCnt", 0);

		Application.LoadLevel (2);
	}

	/// <summary>
	/// An unknown index keeps the previous animation name.
	/// </summary>
	string chooseAnim(int index)
	{
		switch (index) {
		case 0:
			currentAnimName = "jumping_down";
			break;
		case 1:
			currentAnimName = "zombie_attack";
			break;
		case 2:
			currentAnimName = "idle";
			break;
		case 3:
			currentAnimName = "mutant_flexing_muscles";
			break;
		default:
			break;
		}
		return currentAnimName;
	}

	void loopAnim()
	{
		zomAnim.Play (currentAnimName);
	}

	void moveMonster()
	{
		// zombiePoints needs seven entries. Integer Random.Range excludes its max, so
		// Random.Range(2, 4) picks 2 (idle) or 3 (flexing).
		switch (currentRoom) {
		case 0:		
			zombie.gameObject.transform.position = zombiePoints [0].position;
			chooseAnim (0);
			break;
		case 1:		
			zombie.gameObject.transform.position = zombiePoints [1].position;
			chooseAnim (Random.Range (2, 4));
			break;
		case 2:		
			zombie.gameObject.transform.position = zombiePoints [2].position;
			chooseAnim (Random.Range (2, 4));
			break;
		case 3:		
			zombie.gameObject.transform.position = zombiePoints [3].position;
			chooseAnim (Random.Range (2, 4));
			break;
		case 4:		
			zombie.gameObject.transform.position = zombiePoints [4].position;
			chooseAnim (Random.Range (2, 4));
			break;
		case 5:		
			zombie.gameObject.transform.position = zombiePoints [5].position;
			chooseAnim (1);
			break;
		case 6:		
			zombie.gameObject.transform.position = zombiePoints [6].position;
			chooseAnim (Random.Range (2, 4));
			break;
		default:
			break;
		}
	}
	/// <summary>
	/// Moves 1 to 6, 4 or 2; 2 to 1 or 3; 3 to 2; 4 to 1 or 5; 5 to 4; and 6 to 1.
	/// </summary>
	void changeCoords()
	{
		switch (currentRoom) {
		case 1:
			switch (randThree ()) {
			case 0:
				currentRoom = 6;
				break;
			case 1:
				currentRoom = 4;
				break;
			case 2:
				currentRoom = 2;
				break;
			}
			break;
		case 2:
			switch (randTwo ()) {
			case 0:
				currentRoom = 1;
				break;
			case 1:
				currentRoom = 3;
				break;
			}
			break;
		case 3:
			porogFarRooms--;
			currentRoom = 2;
			break;
		case 4:
			switch (randTwo ()) {
			case 0:
				currentRoom = 1;
				break;
			case 1:
				currentRoom = 5;
				break;
			}
			break;
		case 5:
			porogFarRooms--;
			currentRoom = 4;
			break;
		case 6:
			currentRoom = 1;
			break;
		default:
			break;
		}
		if (currentRoom == 6) {
			monsterInside = true;
		} else {
			monsterInside = false;
		}
		moveMonster ();
	}

	/// <summary>
	/// With budget left, compares two uniform draws, giving each result about half the time; with
	/// none left it always returns 0, which sends rooms 2 and 4 to room 1.
	/// </summary>
	int randTwo()
	{
		int resInt = 0;
		if (porogFarRooms > 0) {
			float val1 = Random.Range (0.0f, 1.0f);
			float val2 = Random.Range (0.0f, 1.0f);
			if (val1 <= val2) {
				resInt = 0;
			} else {
				resInt = 1;
			}
		}
		return resInt;
	}

	/// <summary>
	/// The six orderings of three distinct draws split two each among 0, 1 and 2; for example, 2,
	/// 5, 7 gives 1.
	/// </summary>
	int randThree()
	{
		int retVal = 0;
		float val1 = Random.Range (0.0f, 10.0f);
		float val2 = Random.Range (0.0f, 10.0f);
		while (val2 == val1) {
			val2 = Random.Range (0.0f, 10.0f);
		}
		float val3 = Random.Range (0.0f, 10.0f);
		while (val3 == val1 || val3 == val2) {
			val3 = Random.Range (0.0f, 10.0f);
		}

		if (val1 < val2) {
			if (val2 < val3) {
				retVal = 1;
			} else {
				retVal = 0;
			}
		} else {
			if (val1 < val3) {
				retVal = 1;
			} else {
				retVal = 2;
			}
		}
		return retVal;
	}

	void getNewTime()
	{
		timeToStay = getRndFl (3.0f, 8.0f);
	}

	void Update ()
	{
		if (Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel (0);
		}
		if (gameReady) {
			// timeToStay keeps counting down here, so once the door is locked the else branch can
			// move the monster out of room 6 at once.
			if (monsterInside && !doorLocked) {
				if (!rndGetted) {
					getRndOnce ();
				}
				timeBack -= Time.deltaTime;
				if (timeBack <= 0) {
					onLoose ();
				}
			} else {
				// Cleared so the next visit draws a fresh timeBack.
				rndGetted = false;
				if (timeToStay <= 0) {
					changeCoords ();
					getNewTime ();
				}
			}
			timeToStay -= Time.deltaTime;
			if (notLoose) {
				loopAnim ();
			}
			if (doorLocked) {
				door.gameObject.SetActive (true);
			} else {
				door.gameObject.SetActive (false);
			}
			uncharge ();
			timer ();
		}
	}

	/// <summary>
	/// Runs every frame once charge reaches zero; the toggles are then blocked, so everything stays
	/// off.
	/// </summary>
	void turnAllOff()
	{
		doorLocked = false;
		onBackClick ();
		panelCams.gameObject.SetActive (false);
		openOrClose.text = "Disabled";
		lightDoor.SetActive (false);
		lightOn = false;
	}

	/// <summary>
	/// The higher stored count gives the next round a smaller far-room budget.
	/// </summary>
	void onWin()
	{
		timeText.text = "05:00 AM";
		winsCnt++;
		PlayerPrefs.SetInt ("winsCnt", winsCnt);
		Application.LoadLevel (2);
	}

	void timer()
	{
		timeToSurvive -= Time.deltaTime;
		if (timeToSurvive <= 0) {
			onWin ();
		}
		testTime ();
	}

	void testTime()
	{
		if (timeToSurvive > 240.0f) {
			timeText.text = "00:00 AM";
		} else if (timeToSurvive > 180.0f) {
			timeText.text = "01:00 AM";
		} else if (timeToSurvive > 120.0f) {
			timeText.text = "02:00 AM";
		} else if (timeToSurvive > 60.0f) {
			timeText.text = "03:00 AM";
		} else if (timeToSurvive > 0) {
			timeText.text = "04:00 AM";
		} else {
			timeText.text = "05:00 AM";
		}
	}

	/// <summary>
	/// With rate 2, chargeTik gains 0.3 per second, so one percent drops about every 3.3 seconds;
	/// resetting to 0 drops any overshoot.
	/// </summary>
	void uncharge()
	{
		if (charge > 0) {
			chargeTik += speedUncharge * speedChargeKoef * Time.deltaTime;
			if (chargeTik >= 1) {
				charge--;
				chargeTik = 0;
				chargeText.text = "Charge " + charge + "%";
			}
		} else {
			turnAllOff ();
		}
	}

	/// <summary>
	/// A lit door gives 6 to 10 seconds before a loss, a dark one 3 to 6.
	/// </summary>
	void getRndOnce()
	{
		if (lightOn) {
			timeBack = Random.Range (6.0f, 10.0f);
		} else {
			timeBack = Random.Range (3.0f, 6.0f);
		}
		rndGetted = true;
	}

	float getRndFl(float min,float max)
	{
		return Random.Range (min, max);
	}

	public void lockDoor()
	{
		if (charge > 0) {
			doorLocked = !doorLocked;
			if (doorLocked) {
				speedUncharge += 1;
			} else {
				speedUncharge -= 1;
			}
		}
	}


}
