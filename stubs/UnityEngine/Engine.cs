// Stand-in for Unity's engine services that the game calls: scenes, time, input, logging,
// random numbers, screen, audio listener and saved settings (in memory for the run).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		public static string loadedLevelName => Host.scenes [Host.loaded];
		public static int loadedLevel => Host.loaded;

		/// <summary>
		/// The load takes effect at the end of the frame; a later request in the frame wins.
		/// </summary>
		public static void LoadLevel (int index)
		{
			Host.pending = index;
		}

		/// <summary>
		/// Names match the build list without regard to case.
		/// </summary>
		public static void LoadLevel (string name)
		{
			int index = Array.FindIndex (Host.scenes, s => string.Equals (s, name, StringComparison.OrdinalIgnoreCase));
			if (index < 0)
				Debug.LogError ("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings");
			else
				LoadLevel (index);
		}

		public static void Quit ()
		{
			Host.quit = true;
		}

		public static void OpenURL (string url)
		{
			Debug.Log ("OpenURL: " + url);
		}
	}

	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime => Host.FrameLength * timeScale;
	}

	public enum KeyCode
	{
		Escape = 27
	}

	public static class Input
	{
		/// <summary>
		/// True in the frame after the host pressed the key.
		/// </summary>
		public static bool GetKeyDown (KeyCode key)
		{
			return Host.down.Contains (key);
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine ("Warning: " + message);
		}

		public static void LogError (object message)
		{
			Console.WriteLine ("Error: " + message);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random ();

		/// <summary>
		/// The upper bound is left out.
		/// </summary>
		public static int Range (int min, int max)
		{
			return random.Next (min, max);
		}
	}

	public static class Screen
	{
		public static int sleepTimeout;
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	public static class PlayerPrefs
	{
		internal static Dictionary<string, object> values = new Dictionary<string, object> ();

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static string GetString (string key)
		{
			return values.GetValueOrDefault (key) as string ?? "";
		}

		public static void SetString (string key, string value)
		{
			values [key] = value;
		}

		public static int GetInt (string key)
		{
			return values.GetValueOrDefault (key) is int i ? i : 0;
		}

		public static void SetInt (string key, int value)
		{
			values [key] = value;
		}
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public int buildIndex;
		public string name => Host.scenes [buildIndex];
	}

	public static class SceneManager
	{
		public static int sceneCountInBuildSettings => Host.scenes.Length;

		public static Scene GetActiveScene ()
		{
			return new Scene { buildIndex = Host.loaded };
		}
	}
}
