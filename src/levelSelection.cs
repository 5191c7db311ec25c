/*
 * Drives a two-panel menu: a mode panel (ModelSelectionPanel, with career and practice choices)
 * and a level panel with eight level buttons. Start reselects a level from the saved LevelCleared
 * value and opens one panel or the other based on RaceManager.fromGamePlay. Each lvlN handler
 * compares the saved "completed" count with that level's threshold, toggles lockbtn/unlokbtn,
 * moves the glow highlight and, when the level is open, stores its scene name in the static
 * loadlevel. next then loads the loading scene, which reads loadlevel, while ShowVideo, CallBack
 * and LockBtnLvN raise "completed" so that later levels pass their checks.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class levelSelection : MonoBehaviour {
	public GameObject Level1;
	public GameObject Level2;
	public GameObject Level3;
	public GameObject Level4;
	public GameObject Level5;
	public GameObject Level6;
	public GameObject Level7;
	public GameObject Level8;
	public AudioClip btnsound;
	/// <summary>
	/// Static so the value survives the scene change; loadingScene passes it to
	/// Application.LoadLevel. It stays null until an open level has been chosen, which is what next
	/// checks before loading.
	/// </summary>
	public static string loadlevel;
	public GameObject lockbtn;
	public GameObject unlokbtn;
	public GameObject LevelSelectionPanel;
	public GameObject ModelSelectionPanel;
	public GameObject btn2;
	public GameObject btn3;
	public GameObject btn4;
	public GameObject btn5;
	public GameObject btn6;
	public GameObject btn7;
	public GameObject btn8;
	public GameObject Lvbtn2;
	public GameObject Lvbtn3;
	public GameObject Lvbtn4;
	public GameObject Lvbtn5;
	public GameObject Lvbtn6;
	public GameObject Lvbtn7;
	public GameObject Lvbtn8;
	/// <summary>
	/// The lvlN handlers move this highlight to a fixed local position, btn1pos through btn8pos, so
	/// it sits over the chosen button.
	/// </summary>
	public Image glow;
	string adtype;
	Vector3 defpos = new Vector3(-1267,182.8719f,0);
	static Dictionary<string,int> cf;
	Vector3 btn1pos = new Vector3(-535.9425f,177f,0);
	Vector3 btn2pos = new Vector3(-273f,182f,0);
	Vector3 btn3pos = new Vector3(-5.525116f,177f,0);
	Vector3 btn4pos = new Vector3(262.446f,182f,0);
	Vector3 btn5pos = new Vector3(524.8922f,177f,0);
	Vector3 btn6pos = new Vector3(-276f,-177f,0);
	Vector3 btn7pos = new Vector3(-2.762604f,-169f,0);
	Vector3 btn8pos = new Vector3(265.2087f,-163f,0);
	// Use this for initialization
	void Start () {
		
		// Seeds LevelCleared with 0 on first run, so the chain below selects level1.
		if(!PlayerPrefs.HasKey("LevelCleared"))
		{
			
			PlayerPrefs.SetInt("LevelCleared",0);
		}
		// Maps LevelCleared values 0 to 7 to lvl1 to lvl8, and any other value selects nothing.
		// These calls go through the full click handler, so they also play the button sound when
		// sound is enabled.
		if(PlayerPrefs.GetInt ("LevelCleared") == 0)
		{
		
			lvl1();
		}
		else if (PlayerPrefs.GetInt ("LevelCleared") == 1)
		{
			lvl2();
		}
		else if (PlayerPrefs.GetInt ("LevelCleared") == 2)
		{
			lvl3();
		}
		else if(PlayerPrefs.GetInt ("LevelCleared")==3)
		{
			lvl4();
		}
		else if(PlayerPrefs.GetInt ("LevelCleared")==4)
		{
			lvl5();
		}
		else if (PlayerPrefs.GetInt ("LevelCleared")==5)
		{
			lvl6();
		}
		else if(PlayerPrefs.GetInt ("LevelCleared")==6)
		{
			lvl7();
		}
		else if(PlayerPrefs.GetInt ("LevelCleared")==7)
		{
			lvl8();
		}
		AudioListener.volume = 1f;
		// This is a one-shot flag: clearing it makes the next entry that does not come from
		// gameplay open the mode panel.
		if(RaceManager.fromGamePlay)
		{
			LevelSelectionPanel.SetActive(true);
			ModelSelectionPanel.SetActive(false);
			RaceManager.fromGamePlay=false;
		}
		else
		{
			ModelSelectionPanel.SetActive(true);
			LevelSelectionPanel.SetActive(false);
		}

		print ("PlayerPrefs.GetInt(completed)="+PlayerPrefs.GetInt ("completed"));
		print ("PlayerPrefs.GetInt(LevelCleared)="+PlayerPrefs.GetInt ("LevelCleared"));
		
	}
	
	// Update is called once per frame
	void Update () 
	{	
		// The level panel is tested first. From there Escape steps back to the mode panel, and
		// from the mode panel it leaves for Mainmenu.
		if(Input.GetKeyDown(KeyCode.Escape) && LevelSelectionPanel.activeInHierarchy)
		{
			back();
		}
		else if(Input.GetKeyDown(KeyCode.Escape) && ModelSelectionPanel.activeInHierarchy)
		{
			back1();
		}
	}
	public void lvl1()
	{
		// The click sound plays when SoundStatus is "ON" or empty, and PlayerPrefs.GetString
		// returns empty for a missing key. Every handler repeats this same test.
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound);}
		// Level 1 has no threshold, so it is always selectable.
		loadlevel = "level1";
		lockbtn.SetActive(false);
		unlokbtn.SetActive(true);
		glow.GetComponent<RectTransform>().localPosition = btn1pos;
	}
	public void lvl2()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound);}
		print (PlayerPrefs.GetInt ("completed"));
		// Level N needs completed >= N + 4, from 6 for level 2 up to 12 for level 8. In the locked
		// branch loadlevel is not touched, so next still loads whichever open level was chosen
		// last.
		if(PlayerPrefs.GetInt ("completed")>=6)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			// Each open level hides Lvbtn2 up to its own LvbtnN. For example, lvl4 hides Lvbtn2,
			// Lvbtn3 and Lvbtn4.
			Lvbtn2.SetActive(false);
			loadlevel = "level2";
			print("117"+PlayerPrefs.GetInt ("completed"));
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
			print("695"+PlayerPrefs.GetInt ("completed"));
		}
		glow.GetComponent<RectTransform>().localPosition = btn2pos;
	}
	public void lvl3()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound);}
			// At completed = 6, level 2 passes and level 3 (needs 7) shows the lock.
			if(PlayerPrefs.GetInt ("completed")>=7)
			{
				lockbtn.SetActive(false);
				unlokbtn.SetActive(true);
				Lvbtn2.SetActive(false);				
                Lvbtn3.SetActive(false);			
				loadlevel = "level3";
			}
			else
			{
				lockbtn.SetActive(true);
				unlokbtn.SetActive(false);
			}
		glow.GetComponent<RectTransform>().localPosition = btn3pos;
	}
	public void lvl4()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound);}
		  print (PlayerPrefs.GetInt ("completed"));
			if(PlayerPrefs.GetInt ("completed")>=8)
				{
					lockbtn.SetActive(false);
					unlokbtn.SetActive(true);
					Lvbtn2.SetActive(false);
               		Lvbtn3.SetActive(false);
					Lvbtn4.SetActive(false);
					loadlevel = "level4";
				}
				else
				{
					lockbtn.SetActive(true);
					unlokbtn.SetActive(false);
				}
		glow.GetComponent<RectTransform>().localPosition = btn4pos;
	}
	public void lvl5()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound);}
		print (PlayerPrefs.GetInt ("completed"));
			if(PlayerPrefs.GetInt ("completed")>=9)
			{
				lockbtn.SetActive(false);
				unlokbtn.SetActive(true);
				Lvbtn2.SetActive(false);
                Lvbtn3.SetActive(false);
				Lvbtn4.SetActive(false);
                Lvbtn5.SetActive(false);
                loadlevel = "level5";
			}
			else
			{
				lockbtn.SetActive(true);
				unlokbtn.SetActive(false);
			}
		glow.GetComponent<RectTransform>().localPosition = btn5pos;
	}
	public void lvl6()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound);}
		print (PlayerPrefs.GetInt ("completed"));
		if(PlayerPrefs.GetInt ("completed")>=10)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			Lvbtn2.SetActive(false);
			Lvbtn3.SetActive(false);
			Lvbtn4.SetActive(false);
			Lvbtn5.SetActive(false);
			Lvbtn6.SetActive(false);
			loadlevel = "level6";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		glow.GetComponent<RectTransform>().localPosition = btn6pos;
	}
	public void lvl7()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound);}
		if(PlayerPrefs.GetInt ("completed")>=11)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			Lvbtn2.SetActive(false);
			Lvbtn3.SetActive(false);
			Lvbtn4.SetActive(false);
			Lvbtn5.SetActive(false);
			Lvbtn6.SetActive(false);
			Lvbtn7.SetActive(false);
			loadlevel = "level7";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		
		glow.GetComponent<RectTransform>().localPosition = btn7pos;
	}
	public void lvl8()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound);}
		print (PlayerPrefs.GetInt ("completed"));
		// The top threshold of 12 equals the 6 from LockBtnLv2 plus 1 from each of LockBtnLv3
		// through LockBtnLv8.
		if(PlayerPrefs.GetInt ("completed")>=12)
		{
			lockbtn.SetActive(false);
			unlokbtn.SetActive(true);
			Lvbtn2.SetActive(false);
			Lvbtn3.SetActive(false);
			Lvbtn4.SetActive(false);
			Lvbtn5.SetActive(false);
			Lvbtn6.SetActive(false);
			Lvbtn7.SetActive(false);
			Lvbtn8.SetActive(false);
			loadlevel = "level8";
		}
		else
		{
			lockbtn.SetActive(true);
			unlokbtn.SetActive(false);
		}
		
		glow.GetComponent<RectTransform>().localPosition = btn8pos;
	}
	public void back()
	{
		LevelSelectionPanel.SetActive(false);

		ModelSelectionPanel.SetActive(true);


		//====audio
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound,5.0f);}
	}
	public void back1()
	{
		//===audio
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound,5.0f);}
		// Loads the scene by name, which ends this menu.
		Application.LoadLevel("Mainmenu");
	}
	
	public void next()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound,5.0f);}

		// Does nothing if no open level was ever chosen. The sound still plays.
		if(loadlevel!=null)
		{
			loadscene();
		}

	}
	public void loadscene()
	{
		// The loading scene waits 4 seconds, calling ExternalAndroidController.Inter.ObAd at 2
		// seconds, and then loads levelSelection.loadlevel.
		Application.LoadLevel("loadingScene");
	}
	public void practicemode()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound,5.0f);}
		// Practice mode skips level selection and goes through its own loading scene, which loads
		// "Practice".
		Application.LoadLevel("practiceModLodingScene");
	}
	public void careermode()
	{
		if((PlayerPrefs.GetString("SoundStatus")=="ON") || (PlayerPrefs.GetString("SoundStatus")==string.Empty))
		{GetComponent<AudioSource>().PlayOneShot(btnsound,5.0f);}

		LevelSelectionPanel.SetActive(true);
		ModelSelectionPanel.SetActive(false);
	}
	public void LockBtnLv2()
	{
		// Adds 6, not 1, so the first unlock takes completed straight from 0 to level 2's
		// threshold of 6. Unlocking in order gives 0 → 6 → 7 → … → 12, which matches lvl2 to lvl8.
		// Out of order, LockBtnLv3 at 0 gives 1, which opens nothing.
		PlayerPrefs.SetInt ("completed",PlayerPrefs.GetInt("completed")+6);
		Lvbtn2.SetActive(false);
		// Shows the unlocked state but does not update loadlevel or the glow. The player still has
		// to press the level button again to select it.
		unlokbtn.SetActive(true);
		
	}
	public void LockBtnLv3()
	{
		PlayerPrefs.SetInt ("completed", PlayerPrefs.GetInt("completed") +1);
		Lvbtn3.SetActive(false);
		unlokbtn.SetActive(true);
	}
	public void LockBtnLv4()
	{
		PlayerPrefs.SetInt ("completed",PlayerPrefs.GetInt("completed")+1);
		Lvbtn4.SetActive(false);
		unlokbtn.SetActive(true);
	}
	public void LockBtnLv5()
	{
		PlayerPrefs.SetInt ("completed", PlayerPrefs.GetInt("completed") +1);
		Lvbtn5.SetActive(false);
		unlokbtn.SetActive(true);
	}
	public void LockBtnLv6()
	{
		PlayerPrefs.SetInt ("completed", PlayerPrefs.GetInt("completed") +1);
		Lvbtn6.SetActive(false);
		unlokbtn.SetActive(true);
	}
	public void LockBtnLv7()
	{
		PlayerPrefs.SetInt ("completed", PlayerPrefs.GetInt("completed") +1);
		Lvbtn7.SetActive(false);
		unlokbtn.SetActive(true);
	}
	public void LockBtnLv8()
	{
		PlayerPrefs.SetInt ("completed",PlayerPrefs.GetInt("completed")+1);
		Lvbtn8.SetActive(false);
		unlokbtn.SetActive(true);
	}
	/// <summary>
	/// Saves the requested level code before handing CallBack to ObAd. Because adtype is a single
	/// field, a later ShowVideo call replaces the pending code.
	/// </summary>
	public void ShowVideo(string num)
	{
		adtype = num;
		ExternalAndroidController.Inter.ObAd(new JavaCallBack (CallBack));
		print ("======Video_Ads"+num);
	}
	/// <summary>
	/// Maps adtype "1" to "7" onto LockBtnLv2 to LockBtnLv8, so the code is one less than the level
	/// number. Any other string, including null, matches no case and changes nothing.
	/// </summary>
	public  void CallBack()
	{
		switch (adtype)
		{
		case "1":
			LockBtnLv2();
			break;
		case "2":
			LockBtnLv3();
			break;
		case "3":
			LockBtnLv4();
			break;
		case "4":
			LockBtnLv5();
			break;
		case "5":
			LockBtnLv6();
			break;
		case "6":
			LockBtnLv7();
			break;
		case "7":
			LockBtnLv8();
			break;
		}
	}
}
