/*
 * Holds the saved music and sound settings and the two toggle buttons that show them. Awake writes
 * "ON" for any key that is missing, then sets the button sprites and enables or disables
 * MusicAudio to match. The toggles flip the stored value and update the same visuals.
 * MenuController reads SoundStatus before each click sound, so a change takes effect on the next
 * click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class audio : MonoBehaviour {
    
	public Button soundButton;
	public Button musicButton;
	public Sprite SoundOn;
	public Sprite SoundOff;
	public Sprite MusicOn;
	public Sprite MusicOff;
	public AudioSource MusicAudio;

	void Awake()
	{
		// Seeding in Awake means that Start methods in the same scene, such as MusicController's,
		// read a stored value rather than an empty one.
		if (!PlayerPrefs.HasKey ("MusicStatus")) {
			PlayerPrefs.SetString ("MusicStatus", "ON");
		}

		if (!PlayerPrefs.HasKey ("SoundStatus")) {
			PlayerPrefs.SetString ("SoundStatus", "ON");
		}

		if (PlayerPrefs.GetString ("MusicStatus") == "ON") {
			musicButton.image.sprite = MusicOn;
			MusicAudio.enabled = true;
		} else if (PlayerPrefs.GetString ("MusicStatus") == "OFF") {
			musicButton.image.sprite = MusicOff;
			MusicAudio.enabled = false;
		}

		if (PlayerPrefs.GetString ("SoundStatus") == "ON") {
			soundButton.image.sprite = SoundOn;
		} else if (PlayerPrefs.GetString ("SoundStatus") == "OFF") {
			soundButton.image.sprite = SoundOff;
		}


	}

	void Start () {
		print (AudioListener.volume);
	}

	/// <summary>
	/// Only "ON" and "OFF" are flipped; any other stored value leaves the setting, the sprite and
	/// the audio as they are.
	/// </summary>
	public void MusicChange()
    {
        if (PlayerPrefs.GetString("MusicStatus") == "ON")
        {
            PlayerPrefs.SetString("MusicStatus", "OFF");
			musicButton.image.sprite = MusicOff;
			MusicAudio.enabled = false;
        }
        else if (PlayerPrefs.GetString("MusicStatus") == "OFF")
        {
            PlayerPrefs.SetString("MusicStatus", "ON");
			musicButton.image.sprite = MusicOn;
			MusicAudio.enabled = true;
        }
    }
    /// <summary>
    /// Only the stored value and the sprite change here, since click sounds check the setting each
    /// time they play.
    /// </summary>
    public void SoundChange()
    {
        if (PlayerPrefs.GetString("SoundStatus") == "ON")
        {
			PlayerPrefs.SetString("SoundStatus", "OFF");
			soundButton.image.sprite = SoundOff;
        }
        else if (PlayerPrefs.GetString("SoundStatus") == "OFF")
        {
            PlayerPrefs.SetString("SoundStatus", "ON");
			soundButton.image.sprite = SoundOn;
        }
    }
}
