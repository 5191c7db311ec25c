// The host's part, which Unity and the phone play on a device: it starts the game at the first
// scene of the build list and reads lines from standard input; each line acts, then one frame
// runs, and a scene that a frame loads gets its first frame at once.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static readonly string[] BuildList = {
		"Splash", "Mainmenu", "levelselection", "loadingScene", "practiceModLodingScene", "Practice",
		"Level1", "Level2", "Level3", "Level4", "Level5", "Level6", "Level7", "Level8"
	};

	public static void Main ()
	{
		Boot ();
		string line;
		while (!Host.quit && (line = Console.ReadLine ()) != null)
			Do (line);
	}

	/// <summary>
	/// Starts the app afresh at the splash and runs its first frame.
	/// </summary>
	public static void Boot ()
	{
		Host.Start (BuildList, Scenes.LayOut);
		Frames (1);
	}

	public static void Do (string line)
	{
		var w = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		switch (w.FirstOrDefault () + " " + w.Length) {
		case "wait 2" when Number (w [1], out float seconds):
			Frames ((int)Math.Ceiling (seconds / Host.FrameLength));
			return;
		case "click 3":
		case "click 4":
			Active (w [1])?.SendMessage (w [2], w.Length > 3 ? w [3] : null);
			break;
		case "key 2" when Enum.TryParse (w [1], true, out KeyCode key) && Enum.IsDefined (key):
			Host.Press (key);
			break;
		case "enter 3":
			Enter (Active (w [1]), Active (w [2])?.GetComponent<Collider> ());
			break;
		case "move 5" when Number (w [2], out float x) && Number (w [3], out float y) && Number (w [4], out float z):
			var moved = Active (w [1]);
			if (moved != null)
				moved.transform.position = new Vector3 (x, y, z);
			break;
		case "show 2":
			Show (w [1]);
			break;
		case "prefs 1":
			foreach (var pref in Host.Prefs)
				Console.WriteLine (pref.Key + " = " + pref.Value);
			break;
		default:
			Console.WriteLine ("not understood: " + line + " (wait S, click OBJECT METHOD [ARG], key NAME, enter OBJECT TRIGGER, move OBJECT X Y Z, show OBJECT, prefs)");
			return;
		}
		Frames (1);
	}

	static void Frames (int count)
	{
		bool loaded = false;
		for (int i = 0; i < count; i++)
			loaded = Host.Frame ();
		if (loaded)
			Host.Frame ();
	}

	/// <summary>
	/// A number as typed; anything else leaves the line not understood.
	/// </summary>
	static bool Number (string word, out float number)
	{
		return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
	}

	static GameObject Active (string name)
	{
		var found = GameObject.Find (name);
		if (found == null)
			Console.WriteLine ("no active object " + name);
		return found;
	}

	/// <summary>
	/// Physics: a trigger collider reports the entry to the object's scripts; a solid one stops it.
	/// </summary>
	static void Enter (GameObject entering, Collider trigger)
	{
		if (entering == null || trigger == null)
			return;
		if (trigger.isTrigger)
			entering.SendMessage ("OnTriggerEnter", trigger);
		else
			Console.WriteLine (entering.name + " is stopped by " + trigger.name + ": it is solid");
	}

	static void Show (string name)
	{
		var shown = Host.Named (name);
		if (shown == null) {
			Console.WriteLine ("no object " + name);
			return;
		}
		var line = name + ": " + (shown.activeSelf ? "active" : "inactive");
		var text = shown.GetComponent<Text> ();
		if (text != null)
			line += ", text \"" + text.text + "\"";
		var image = shown.GetComponent<Image> ();
		if (image != null)
			line += ", sprite " + image.sprite?.name;
		var audio = shown.GetComponent<AudioSource> ();
		if (audio != null)
			line += ", audio " + (audio.enabled ? "on" : "off");
		Console.WriteLine (line + ", at " + shown.transform.position + ", angles " + shown.transform.eulerAngles);
	}
}
