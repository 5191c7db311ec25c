/*
 * Enables this object's AudioSource when the saved MusicStatus is "ON" and disables it on "OFF";
 * any other value leaves it unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class MusicController : MonoBehaviour
{
	AudioSource Music;
	void Start()
	{
		print (PlayerPrefs.GetString ("MusicStatus"));
		Music = gameObject.GetComponent<AudioSource> ();
		if (PlayerPrefs.GetString("MusicStatus") == "ON")
		{
			Music.enabled = true;
		}
		else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
		{
			Music.enabled = false;
		}
	}
}
