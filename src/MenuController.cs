/*
 * Drives the main menu: Start restores full listener volume, clears RaceManager.fromGamePlay and
 * hides the quit and settings panels, and each button handler then swaps which panels are active
 * or leaves the scene. Most handlers play btnsound through this object's AudioSource, gated on the
 * saved SoundStatus being "ON" or empty, so a key that was never saved still counts as on. Play
 * loads the level selection scene, the quit pair shows and dismisses a confirm panel, and more and
 * share hand off to an external page or to SocialNetworks.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MenuController : MonoBehaviour
{
	public GameObject Qpanal;
	public GameObject RCCCanvas;
	public GameObject Settingcanvas;
	public GameObject menu;
	public GameObject title;
	public AudioClip btnsound;

	void Awake()
	{

	}

	void Start()
	{
		// RaceManager's pause, LevelCleared and LevelFailed set the volume to 0, and home does not
		// always run, so it is reset here.
		AudioListener.volume = 1;
		// RaceManager.next sets this static flag before loading level selection; returning to the
		// menu clears it.
		RaceManager.fromGamePlay = false;
		Qpanal.SetActive (false);
		Settingcanvas.SetActive (false);

	}
	void Update()
	{
		
	}
	public void Play()
	{
		ExternalAndroidController.Inter.ObAd();
		if (
			PlayerPrefs.GetString ("SoundStatus") == "ON" || 
			PlayerPrefs.GetString ("SoundStatus") == string.Empty
		) {
			GetComponent<AudioSource> ().PlayOneShot (btnsound, 5f);
		}

		Application.LoadLevel ("levelselection");
	}
	public void Quit()
	{
		// Quit and QuitNo are exact opposites over the same three objects, so the menu and title
		// reappear as they were.
		Qpanal.SetActive (true);
		title.SetActive (false);
		menu.SetActive (false);
		if (
			PlayerPrefs.GetString ("SoundStatus") == "ON" || 
			PlayerPrefs.GetString ("SoundStatus") == string.Empty
		) {
			GetComponent<AudioSource> ().PlayOneShot (btnsound, 5f);
		}
	}
	public void QuitYes()
	{
		GetComponent<AudioSource> ().PlayOneShot (btnsound, 5f);
		Application.Quit ();

	}
	public void QuitNo()
	{
		Qpanal.SetActive (false);
		title.SetActive (true);
		menu.SetActive (true);
		if (
			PlayerPrefs.GetString ("SoundStatus") == "ON" || 
			PlayerPrefs.GetString ("SoundStatus") == string.Empty
		) {
			GetComponent<AudioSource> ().PlayOneShot (btnsound, 5f);
		}

	}
	public void setting()
	{
		Settingcanvas.SetActive (true);
		menu.SetActive (false);
		ExternalAndroidController.Inter.ObAd ();
		if (
			PlayerPrefs.GetString ("SoundStatus") == "ON" || 
			PlayerPrefs.GetString ("SoundStatus") == string.Empty
		) {
			GetComponent<AudioSource> ().PlayOneShot (btnsound, 5f);
		}
	}
	public void back_setting()
	{
		Settingcanvas.SetActive (false);
		menu.SetActive (true);
		if (
			PlayerPrefs.GetString ("SoundStatus") == "ON" || 
			PlayerPrefs.GetString ("SoundStatus") == string.Empty
		) {
			GetComponent<AudioSource> ().PlayOneShot (btnsound, 5f);
		}
		ExternalAndroidController.Inter.ObAd ();
	}
	public void  more()
	{
		if (
			PlayerPrefs.GetString ("SoundStatus") == "ON" || 
			PlayerPrefs.GetString ("SoundStatus") == string.Empty
		) {
			GetComponent<AudioSource> ().PlayOneShot (btnsound, 5f);
		}
		Application.OpenURL("https://itunes.apple.com/us/developer/sample-studio/id0000000000?mt=8");
	}
	public void share()
	{
		SocialNetworks.ShareURL("Snow Hill Climb Car Racing", "https://itunes.apple.com/us/app/snow-hill-climb-car-racing-pro/id0000000000?ls=1&mt=8");
		if (
			PlayerPrefs.GetString ("SoundStatus") == "ON" || 
			PlayerPrefs.GetString ("SoundStatus") == string.Empty
		) {
			GetComponent<AudioSource> ().PlayOneShot (btnsound, 5f);
		}
	}
}
