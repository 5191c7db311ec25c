using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs race position, pause, and the clear/fail result by finishing place and level name.
/// </summary>
public class RaceManager : MonoBehaviour
{
	public static bool startTimer = false;
	//opponent vehicle
	public GameObject[] opponentVehicles;
	//player vehicle
	GameObject playerVehcile;
	//total checkpoint
	public int totalCheckPoints;
	//total lap
	public int totalLaps = 1;
	//position of player
	public Text positionText;
	//current lap
	public Text currentLapText;
	//total lap
	public Text totalLapText;
	//opponent logic bool
	bool[] opponentLogicBool = new bool[3] { true, true, true };
	//toal opponent
	int totalOpponents;
	//player position
	int position = 4;
	//overtakes of players
	int overtakes;
	//pickups of players
	int pickups;
	//total cash of player
	GameObject totalCash;
	//overtake cash
	GameObject overtakecash;
	//mission reward
	GameObject missionrewardtext;
	//pickup array
	public GameObject[] boostPickups;
	//level clear panel
	public GameObject levelclearpanel;
	//level failed panel
	public GameObject levelfailedpanel;
	//level pause panel
	public GameObject levelpaused;
	 public GameObject GameplayCanvas;
	public bool LC;
	public bool LF;
	public GameObject objectvePnl;
	static public bool fromGamePlay;
	public GameObject finishimg;

	void Start()
	{
		Time.timeScale = 1; AudioListener.volume = 1;

		// The finish image appears after 30 seconds, or 150 seconds in "Level5".
		if (Application.loadedLevelName != "Level5") {
			Invoke ("ActivateFinishImage",30f);
		}
		if (Application.loadedLevelName == "Level5") {
			Invoke ("ActivateFinishImage",150f);
		}


		//find the count of opponents
		totalOpponents = opponentVehicles.Length;

		//printing total lap in text view
		totalLapText.text = "/" + totalLaps;

		//finding player vehcile
		playerVehcile = GameObject.FindWithTag("Player");


	}

	void Update()
	{
		// Escape pauses only when no pause, objective, clear or fail panel is showing, and resumes
		// from the pause panel.
		if (Input.GetKeyDown(KeyCode.Escape) && !levelpaused.activeInHierarchy && !objectvePnl.activeInHierarchy && !levelclearpanel.activeInHierarchy && !levelfailedpanel.activeInHierarchy) {
			pause ();
		} else if (Input.GetKeyDown(KeyCode.Escape) && levelpaused.activeInHierarchy) {
			resume ();
		}
	}

	void LateUpdate()
	{
		for (int i = 0; i < opponentVehicles.Length; i++)
		{
			//if the player checkpoint is greater to opponent's checkpoint and player lap is equal to opponent's lap than below
			//condition will meet
			if ((playerVehcile.GetComponent<PlayerScript>().playerCheckPoint > opponentVehicles[i].GetComponent<OpponentScript>().opponentCheckPoint &&
				playerVehcile.GetComponent<PlayerScript>().playerLap == opponentVehicles[i].GetComponent<OpponentScript>().opponentLap)

				//or is player lap is greater to opponent's lap than below
				//condition will meet
				|| playerVehcile.GetComponent<PlayerScript>().playerLap > opponentVehicles[i].GetComponent<OpponentScript>().opponentLap)
			{
				//checking opponent logic bool if it is false than below 
				//condition will meet
				if (opponentLogicBool[i] == false)
				{
					// Position is kept between 1 and totalOpponents+1, so repeated flips can't
					// push it out of range.
					if (position > 1)
					{
						position--;
						overtakes++;
					}
					opponentLogicBool[i] = true;
				}
			}
			else
			{
				if (playerVehcile.GetComponent<PlayerScript>().playerCheckPoint == 
					opponentVehicles[i].GetComponent<OpponentScript>().opponentCheckPoint &&
					playerVehcile.GetComponent<PlayerScript>().playerLap == 
					opponentVehicles[i].GetComponent<OpponentScript>().opponentLap)
				{
					// An exact tie in checkpoint and lap leaves the flag and position as they
					// were.
					continue;
				}
				// Falling behind a rival that was counted as passed moves the player down one
				// place.
				if (opponentLogicBool[i] == true)
				{
					if (position < (totalOpponents+1))
					{
						position++;
					}
					opponentLogicBool[i] = false;
				}
			}
		}
		//printing the position
		positionText.text = position + "/" + (totalOpponents + 1);
	}

	//below method is called when any player finish a race
	public void RaceEnd()
	{
		// This counter goes back to 0 whenever it reaches 1, so the video branch is taken on every
		// call.
		PlayerPrefs.SetInt ("endRaceAds", PlayerPrefs.GetInt ("endRaceAds") + 1);
		if (PlayerPrefs.GetInt ("endRaceAds") == 1) {
			print ("show video ads");
			PlayerPrefs.SetInt ("endRaceAds", 0);
		} else {
			print ("show admob ads");
		}

		//unlocking next level by saving level in preference
		switch (position) {
		case 1:
			switch (Application.loadedLevelName) {
			case "Level1":
			case "Level2":
			case "Level3":
			case "Level4":
			case "Level5":
			case "Level6":
			case "Level7":
			case "Level8":
			case "Practice":
				LevelCleared ();
				break;
			}
			break;
		case 2:
			switch (Application.loadedLevelName) {
			case "Level1":
			case "Level2":
			case "Level3":
			case "Level4":
			case "Level5":
			case "Level6":
			case "Practice":
				LevelCleared ();
				break;
			case "Level7":
			case "Level8":
				LevelFailed ();
				break;
			}
			break;
		case 3:
			switch (Application.loadedLevelName) {
			case "Level1":
			case "Level2":
			case "Level3":
			case "Level4":
			case "Practice":
				LevelCleared ();
				break;
			case "Level5":
			case "Level6":
			case "Level7":
			case "Level8":
				LevelFailed ();
				break;
			}
			break;
		case 4:
			switch (Application.loadedLevelName) {
			case "Level1":
			case "Level2":
			case "Practice":
				LevelCleared ();
				break;
			case "Level3":
			case "Level4":
			case "Level5":
			case "Level6":
			case "Level7":
			case "Level8":
				LevelFailed ();
				break;
			}
			break;
		}
	}

	//below method is called when level is cleared
	void LevelCleared () {
		
		PlayerPrefs.SetInt ("levelcleared", PlayerPrefs.GetInt ("levelcleared") + 1);
		if (PlayerPrefs.GetInt ("levelcleared") == 1) {
			print ("show video ads");
			PlayerPrefs.SetInt ("levelcleared", 0);
		} else {
			print ("show admob ads");
		}
		//activating the panel
		levelclearpanel.SetActive (true);

		// Muting and a zero time scale freeze the race behind the result panel.
		AudioListener.volume = 0; GameplayCanvas.SetActive(false);
		Time.timeScale = 0;

		//setting the player preference of the level
		for (int i = 1; i <= 8; i++) {
			if (Application.loadedLevelName == "Level" + i) {
				Debug.LogError ("No need");
				PlayerPrefs.SetInt ("LevelCleared", i);
			}
		}
		// "completed" holds the highest build index cleared and never decreases.
		if (PlayerPrefs.GetInt ("completed") < Application.loadedLevel) {
			PlayerPrefs.SetInt ("completed", Application.loadedLevel);
		}

	}

	public void ActivateFinishImage(){
		finishimg.SetActive (true);
	}

	//below method is called when level is failed
	public void LevelFailed()
	{
		//activeting the panel
		levelfailedpanel.SetActive(true);
		//hiding the gameplay canvas
		AudioListener.volume = 0; GameplayCanvas.SetActive(false);
		Time.timeScale = 0;
	}

	//below method called when next level button is pressed
	public void NextBtn()
	{
			// The later load request wins, so the level selection loads.
			Application.LoadLevel(0);
			Application.LoadLevel("Levelselection");
			Time.timeScale = 1;
	}

	//below method called when pause button is pressed
	public void pause()
	{
		//activating level paused panel
		levelpaused.SetActive(true);
		//hiding the gameplay canvas
		AudioListener.volume = 0; GameplayCanvas.SetActive(false);
		Time.timeScale = 0;
		ExternalAndroidController.Inter.ObAd ();
		print ("======Pause_Ads");
	}

	//below method called when resume button is called
	public void resume()
	{
		levelpaused.SetActive(false);
		AudioListener.volume = 1; GameplayCanvas.SetActive(true);
		Time.timeScale = 1;
	}
 
	//below method coed is called when home button is called
	public void home()
	{
		Application.LoadLevel("mainmenu");
		AudioListener.volume = 1; 
	}

	public void next(){
		// Tells the level selection scene it was reached from gameplay; MenuController clears it.
		fromGamePlay = true;
		Application.LoadLevel ("levelselection");
	}

	//below method coed is called when restart button is called
	public void restart()
	{
		Application.LoadLevel(Application.loadedLevel);
		AudioListener.volume = 1; 
	}
	public void home1()
	{
		Application.LoadLevel("levelselection");
		AudioListener.volume = 1; 
	}

	public void okbtn()
	{
		objectvePnl.SetActive (false);
		// Releases the rivals' Rigidbody constraints once the objective panel is closed; requires
		// at least three opponents.
		opponentVehicles[0].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                opponentVehicles[1].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
                opponentVehicles[2].GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
	}
}
