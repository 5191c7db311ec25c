using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Starts the game afresh as the program does, as a new run of the app, and runs typed lines;
/// each returns what was printed meanwhile.
/// </summary>
static class Game
{
	public static string Start (params string[] lines)
	{
		foreach (var type in typeof (RaceManager).Assembly.GetTypes ())
			foreach (var field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
				if (!field.IsLiteral && !field.IsInitOnly)
					field.SetValue (null, null);
		return Printed (Program.Boot) + Run (lines);
	}

	/// <summary>
	/// Starts the game, lets the splash open the menu, then loads the scene.
	/// </summary>
	public static string Open (string scene, params string[] lines)
	{
		var printed = Start ("wait 2");
		Application.LoadLevel (scene);
		return printed + Run ("wait 0.5") + Run (lines);
	}

	public static bool Active (string name)
	{
		return Host.Named (name).activeSelf;
	}

	public static string Text (string name)
	{
		return Host.Named (name).GetComponent<Text> ().text;
	}

	public static string Run (params string[] lines)
	{
		return Printed (() => Array.ForEach (lines, Program.Do));
	}

	public static string Printed (Action act)
	{
		var output = Console.Out;
		var printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			act ();
		} finally {
			Console.SetOut (output);
		}
		return printed.ToString ();
	}
}
