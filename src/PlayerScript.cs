using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Tracks the player's checkpoint and lap, ends the race after the last lap and shows the
/// wrong-direction warning when checkpoints are hit out of order.
/// </summary>
public class PlayerScript : MonoBehaviour
{
	//playerLap and players checkpoint
	[HideInInspector]
	public int playerCheckPoint;
	[HideInInspector]
	public int playerLap = 1;
	//total checkpoint and lap
	int totalCheckPoints;
	int totalLaps = 1;
	//start collider objct
	GameObject startcollider;
	//current checkpoint
	int currentCheckpt;
	//wrong direction image
	public GameObject WrongDirectionImage;
	//race manager object
	GameObject raceManager;
	//last cube object
	public GameObject finalcube;
	public GameObject lapeimage;

	void Start ()
	{
		// The lap image is only shown in the "Practice" scene, 15 seconds after start.
		Invoke ("lapImage", 15);
		//finding the object
		startcollider = GameObject.Find ("startcollider");
		raceManager = GameObject.Find ("RaceManager");
		//showing current lap
		raceManager.GetComponent<RaceManager> ().currentLapText.text = playerLap + "";
		//saving total lap and check point to local variable
		totalLaps = raceManager.GetComponent<RaceManager> ().totalLaps;
		totalCheckPoints = raceManager.GetComponent<RaceManager> ().totalCheckPoints;
	}
	void Update(){
		print (playerCheckPoint);
	}
	//if player collide with any object 
	void OnTriggerEnter (Collider other)
	{
		if (other.gameObject.tag == "Ground") {
		}


		//if it collide with check point,start point and ending point
		if (other.gameObject.tag == "CheckPoint" || other.gameObject.tag == "startingpoint" || other.gameObject.tag == "endingpoint") {
			//if collide with start collider
			if (other.gameObject.name == "startcollider") {
				// Turning the start collider solid once crossed blocks driving back through it;
				// hitting the starting point makes it a trigger again.
				other.gameObject.GetComponent<BoxCollider> ().isTrigger = false;
				return;
			}
			//if it is start point, start collider is enabled as trigger
			if (other.gameObject.tag == "startingpoint") {
				startcollider.gameObject.GetComponent<BoxCollider> ().isTrigger = true;
				startcollider.SetActive (true);
			}
			//if it is at end point than start collider is deactivated
			if (other.gameObject.tag == "endingpoint") {
				startcollider.SetActive (false);
			}
			//change the check point number
			playerCheckPoint = int.Parse (other.gameObject.name);

			//check if player check point is equal to total checkpoint
			if (playerCheckPoint == totalCheckPoints) {
				print ("here");
				// On the last checkpoint of the second-to-last lap, the finish is scheduled for 5
				// seconds later and the lap image hidden.
				if (playerLap == totalLaps-1) {
					Invoke ("ActivateFinsihImage",5f);
					lapeimage.SetActive (false);
				}
				//if all condition met than to increment lap
				playerLap = playerLap + 1;

				// The final cube is hidden for 2 seconds after each lap, then restored by
				// restoreFinalCube; the finish image is due 20 seconds after the last lap only.
				finalcube.SetActive(false);
				Invoke ("restoreFinalCube",2f);
				if (playerLap > totalLaps) {
					Invoke ("ActivateFinsihImage",20f);
				}

				//make player checkpoint 0
				playerCheckPoint = 0;
				//showing current lap
				if (playerLap <= totalLaps) {
					raceManager.GetComponent<RaceManager> ().currentLapText.text = playerLap + "";
				}
			}

			//check if player lap is greater to total lap
			if (playerLap > totalLaps) {
				raceManager.GetComponent<RaceManager> ().RaceEnd();
			}




			//if current check point is less to the collided object's name which is checkpoint than wrong direction design is deactivate
			if (currentCheckpt <= int.Parse (other.gameObject.name)) {
				// After the second-to-last checkpoint the tracker wraps to 0, so checkpoint 1 on
				// the next lap still counts as forward.
				if (currentCheckpt == totalCheckPoints - 1) {
					currentCheckpt = 0;
				} else {
					currentCheckpt = int.Parse (other.gameObject.name);
				}
				//checking if image is on then it will off
				if (WrongDirectionImage.activeInHierarchy) {
					WrongDirectionImage.SetActive (false);
				}
			} else {
				//if image is off than it will turn on
				if (!WrongDirectionImage.activeInHierarchy) {
					WrongDirectionImage.SetActive (true);
					print ("here");
				}
				//changing current checkpoint
				currentCheckpt = int.Parse (other.gameObject.name);
			}
		}
	}
	void restoreFinalCube(){
		finalcube.SetActive(true);
	}
	public void ActivateFinsihImage(){
		raceManager.GetComponent<RaceManager> ().finishimg.SetActive (true);
	}
	public void lapImage(){
		if (Application.loadedLevelName == "Practice") {
			lapeimage.SetActive (true);
		}
	}
}
