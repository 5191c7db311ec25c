using UnityEngine;

public class lodingsceanPractice : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Invoke runs on scaled time, so a timeScale left at 0 would stop the load from ever
		// firing.
		Time.timeScale = 1;
		Invoke("loadLevel",4f);
		Invoke ("showInterstial", 2f);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void loadLevel()
	{
		Application.LoadLevel("Practice");
	}
	void showInterstial()
	{
		ExternalAndroidController.Inter.ObAd ();
	}
}
