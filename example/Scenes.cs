// The lay-out of each scene in the build list, as Unity reads it from the scene files: just the
// objects and the fields that the game's scripts use. There is no art: a sprite or clip is a
// named blank.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	const int CheckPoints = 3, Laps = 2;

	/// <summary>
	/// Host.Load calls this with the scene's name while Host.layingOut is set, so components added
	/// here are not awoken yet; each script's Awake runs only after the whole scene is built, and
	/// it sees every field assigned below.
	/// </summary>
	public static void LayOut (string scene)
	{
		switch (scene) {
		case "Splash":
			Add<Splash> ("Splash");
			break;
		case "Mainmenu":
			Mainmenu ();
			break;
		case "levelselection":
			LevelSelection ();
			break;
		case "loadingScene":
			Add<loadingScene> ("loadingScene");
			break;
		case "practiceModLodingScene":
			Add<lodingsceanPractice> ("practiceModLodingScene");
			break;
		// Every name not matched above goes to Race, which covers Practice and Level1 to Level8.
		default:
			Race ();
			break;
		}
	}

	static void Mainmenu ()
	{
		var menu = Add<MenuController> ("MenuController");
		menu.gameObject.AddComponent<AudioSource> ();
		menu.Qpanal = Object ("Qpanal");
		menu.Settingcanvas = Object ("Settingcanvas");
		menu.menu = Object ("menu");
		menu.title = Object ("title");
		menu.btnsound = new AudioClip { name = "click" };
		var music = Add<AudioSource> ("Music");
		var settings = menu.Settingcanvas.AddComponent<audio> ();
		settings.soundButton = Button ("soundButton");
		settings.musicButton = Button ("musicButton");
		settings.SoundOn = new Sprite { name = "SoundOn" };
		settings.SoundOff = new Sprite { name = "SoundOff" };
		settings.MusicOn = new Sprite { name = "MusicOn" };
		settings.MusicOff = new Sprite { name = "MusicOff" };
		settings.MusicAudio = music;
		var store = Add<SoomlaEvents> ("Store");
		store.purchaseIDs = new [] { "wedding", "party", "remove_ads" };
		store.gameObject.AddComponent<UnlockItems> ();
		// The store is marked kept on the first Mainmenu load, so Host.Load does not destroy it on
		// later loads; when Mainmenu loads again, the new instance destroys the new store and the
		// kept one stays.
		Add<PersistentObjects> ("PersistentObjects").DontDestroyObjects = new [] { store.gameObject };
	}

	static void LevelSelection ()
	{
		var select = Add<levelSelection> ("levelSelection");
		select.gameObject.AddComponent<AudioSource> ();
		select.btnsound = new AudioClip { name = "click" };
		select.lockbtn = Object ("lockbtn");
		select.unlokbtn = Object ("unlokbtn");
		// GameObject.Find skips inactive objects, so the host's click, enter and move commands
		// cannot reach this panel until a script activates it; show still finds it through
		// Host.Named.
		select.LevelSelectionPanel = Object ("LevelSelectionPanel", false);
		select.ModelSelectionPanel = Object ("ModelSelectionPanel");
		// Fills the fields Lvbtn2 to Lvbtn8 by name; GetField returns null for a name the class
		// lacks, and SetValue on that null throws.
		for (int n = 2; n <= 8; n++)
			typeof (levelSelection).GetField ("Lvbtn" + n).SetValue (select, Object ("Lvbtn" + n));
		select.glow = Add<Image> ("glow");
		// GameObject.AddComponent swaps this in for the object's own Transform.
		select.glow.gameObject.AddComponent<RectTransform> ();
		Music ();
	}

	/// <summary>
	/// Practice and Level1-8: three checkpoints a lap, the first the starting point and the last
	/// the ending point, behind the start collider.
	/// </summary>
	static void Race ()
	{
		var race = Add<RaceManager> ("RaceManager");
		race.totalCheckPoints = CheckPoints;
		race.totalLaps = Laps;
		race.positionText = Add<Text> ("position");
		race.currentLapText = Add<Text> ("currentLap");
		race.totalLapText = Add<Text> ("totalLap");
		race.levelclearpanel = Object ("levelclearpanel", false);
		race.levelfailedpanel = Object ("levelfailedpanel", false);
		race.levelpaused = Object ("levelpaused", false);
		race.GameplayCanvas = Object ("GameplayCanvas");
		race.objectvePnl = Object ("objectvePnl");
		race.finishimg = Object ("finishimg", false);
		var player = Add<PlayerScript> ("Player");
		// Tagged so that FindWithTag("Player") can find this object.
		player.gameObject.tag = "Player";
		player.WrongDirectionImage = Object ("WrongDirectionImage", false);
		player.finalcube = Object ("finalcube");
		player.lapeimage = Object ("lapeimage", false);
		player.gameObject.AddComponent<BoxCollider> ();
		player.gameObject.AddComponent<Rigidbody> ();
		player.gameObject.AddComponent<RCCCarControllerV2> ();
		race.opponentVehicles = new GameObject[3];
		// Makes Rival1, Rival2 and Rival3, each fixed in place by FreezeAll.
		for (int i = 0; i < 3; i++) {
			var rival = Add<OpponentScript> ("Rival" + (i + 1)).gameObject;
			rival.AddComponent<RCCCarControllerV2> ().maxspeed = 200;
			rival.AddComponent<Rigidbody> ().constraints = RigidbodyConstraints.FreezeAll;
			race.opponentVehicles [i] = rival;
		}
		Trigger ("startcollider", "CheckPoint");
		// With CheckPoints at 3, the objects are named "1", "2" and "3", tagged startingpoint,
		// CheckPoint and endingpoint; these names are what the host's "enter Player 2" command
		// uses.
		for (int n = 1; n <= CheckPoints; n++)
			Trigger (n.ToString (), n == 1 ? "startingpoint" : n == CheckPoints ? "endingpoint" : "CheckPoint");
		Add<Playerrespawn> ("Playerrespawn").spawnPoints = new [] { Point ("spawn1", 0, 0, 90), Point ("spawn2", 100, 50, 180) };
		Music ();
	}

	static void Music ()
	{
		Add<MusicController> ("MusicController").gameObject.AddComponent<AudioSource> ();
	}

	/// <summary>
	/// The GameObject constructor adds the object to Host.objects, so it is live at once.
	/// </summary>
	static T Add<T> (string name) where T : Component, new()
	{
		return new GameObject (name).AddComponent<T> ();
	}

	static GameObject Object (string name, bool active = true)
	{
		var made = new GameObject (name);
		made.SetActive (active);
		return made;
	}

	/// <summary>
	/// The button's image is the Image on the same object, so a sprite set through either one is
	/// the same sprite.
	/// </summary>
	static Button Button (string name)
	{
		var image = Add<Image> (name);
		var button = image.gameObject.AddComponent<Button> ();
		button.image = image;
		return button;
	}

	static void Trigger (string name, string tag)
	{
		var trigger = Object (name);
		trigger.tag = tag;
		// Marked as a trigger, so Program.Enter sends OnTriggerEnter instead of reporting the
		// object as solid.
		trigger.AddComponent<BoxCollider> ().isTrigger = true;
	}

	/// <summary>
	/// y is always 0, and the angle is a turn about y only; for example, spawn2 is at (100, 0, 50)
	/// facing 180.
	/// </summary>
	static Transform Point (string name, float x, float z, float yAngle)
	{
		var point = Object (name).transform;
		point.position = new Vector3 (x, 0, z);
		point.eulerAngles = new Vector3 (0, yAngle, 0);
		return point;
	}
}
