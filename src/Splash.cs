using UnityEngine;

public class Splash : MonoBehaviour {

	// Use this for initialization
	void Start () {
        // Starts loading the menu after two seconds, which gives Init time to start its
        // coroutines.
        Invoke("Loading", 2.0f);

        ExternalAndroidController.Inter.Init();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void Loading()
    {
        Application.LoadLevel("Mainmenu");
    }
}
