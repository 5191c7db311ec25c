using UnityEngine;
	
/// <summary>
/// Tracks a rival's checkpoint and lap, which RaceManager compares with the player's to work out
/// race position.
/// </summary>
public class OpponentScript : MonoBehaviour
{
	//opponents lap and checkpoint
	public int opponentCheckPoint;
	[HideInInspector]
	public int opponentLap = 1;
	//total checkpoint and lap
	int totalCheckPoints;
	int totalLaps = 1;
	//racemanager object
	GameObject raceManager;

	/// <summary>
	/// Needs an object named "RaceManager" in the scene, or Start throws.
	/// </summary>
	void Start () {
		//finding racemanager object
		raceManager = GameObject.Find ("RaceManager");

		totalCheckPoints = raceManager.GetComponent<RaceManager> ().totalCheckPoints;
		totalLaps = raceManager.GetComponent<RaceManager> ().totalLaps;
	}

	//if collide with any object will execute
	void OnTriggerEnter(Collider other){
		//if collide with checkpoint,starting point and ending point it will execute
		if (other.gameObject.tag == "CheckPoint" || other.gameObject.tag == "startingpoint" || other.gameObject.tag == "endingpoint") {
			//if checkpoint of opponent is start collider than will return
			if (other.gameObject.name == "startcollider") {
				// The start collider's name is not a number, so it must be skipped before the
				// parse below.
				return;
			}
			//change the opponent checkpoint
			opponentCheckPoint = int.Parse(other.gameObject.name);

			//checking if checkpoint is equal to total number of checkpoint
			if (opponentCheckPoint == totalCheckPoints) {
				//if then lap will be incremented by one
				opponentLap++;
				//there after checkpoint will be 1
				opponentCheckPoint = 1;
			}
			//checking if opponent lap is greater to total lap
			if (opponentLap > totalLaps) {
				//stop opponent vehicle
				gameObject.GetComponent<RCCCarControllerV2> ().maxspeed = 0;
				// Zero max speed plus full brake stops a rival that has finished all laps.
				gameObject.GetComponent<RCCCarControllerV2> ().brakeInput = 1;
				gameObject.GetComponent<RCCCarControllerV2> ().Braking ();
				gameObject.GetComponent<RCCCarControllerV2> ().engineRunning = false;
			}
		}
	}
}
