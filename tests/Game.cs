using System;
using System.IO;
using System.Reflection;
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
		return Printed (() => {
			Program.Boot ();
			Run (lines);
		});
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
