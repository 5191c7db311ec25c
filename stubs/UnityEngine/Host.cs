// Not a Unity class: the engine stand-in's handle for the host (example/), which gives it the build
// list and the lay-out of each scene, runs frames, presses keys and reads the scene. The frame
// loop follows Unity's order: Start where due, Update, due Invokes and coroutines, LateUpdate,
// then a requested scene load.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Host
	{
		/// <summary>
		/// Seconds of one frame at a time scale of 1.
		/// </summary>
		public const float FrameLength = 0.5f;
		public static bool quit;
		internal static List<GameObject> objects = new List<GameObject> ();
		internal static string[] scenes;
		static Action<string> layOut;
		internal static int loaded, pending = -1, frames;
		internal static bool layingOut;
		internal static float clock;
		internal static List<KeyCode> pressed = new List<KeyCode> (), down = new List<KeyCode> ();
		static List<Action> posted = new List<Action> ();

		/// <summary>
		/// Starts the app afresh at build index 0; sceneLayOut builds the named scene's objects.
		/// </summary>
		public static void Start (string[] buildList, Action<string> sceneLayOut)
		{
			objects.Clear ();
			posted.Clear ();
			pressed.Clear ();
			PlayerPrefs.values.Clear ();
			Time.timeScale = AudioListener.volume = 1;
			clock = frames = 0;
			quit = false;
			scenes = buildList;
			layOut = sceneLayOut;
			Load (0);
		}

		/// <summary>
		/// Runs one frame; true when it ended by loading a scene.
		/// </summary>
		public static bool Frame ()
		{
			frames++;
			down = pressed;
			pressed = new List<KeyCode> ();
			var messages = posted.ToArray ();
			posted.Clear ();
			foreach (var message in messages)
				message ();
			Each (m => {
				if (!m.started) {
					m.started = true;
					Call (m, "Start");
				}
			});
			Each (m => Call (m, "Update"));
			Each (RunDue);
			Each (m => Call (m, "LateUpdate"));
			clock += Time.deltaTime;
			if (pending < 0)
				return false;
			Load (pending);
			return true;
		}

		public static void Press (KeyCode key)
		{
			pressed.Add (key);
		}

		/// <summary>
		/// The live object of that name, active or not.
		/// </summary>
		public static GameObject Named (string name)
		{
			return objects.Find (o => o.name == name);
		}

		public static IDictionary<string, object> Prefs => PlayerPrefs.values;

		/// <summary>
		/// UnitySendMessage: the named object gets the message on the next frame.
		/// </summary>
		internal static void Post (string objectName, string method, object value = null)
		{
			posted.Add (() => GameObject.Find (objectName)?.SendMessage (method, value));
		}

		static void Load (int index)
		{
			pending = -1;
			foreach (var o in objects.ToArray ())
				if (!o.kept)
					Object.Destroy (o);
			loaded = index;
			layingOut = true;
			layOut (scenes [index]);
			layingOut = false;
			foreach (var m in Scripts ())
				if (!m.awoken && !m.gameObject.destroyed)
					Awake (m);
		}

		internal static void Awake (MonoBehaviour m)
		{
			m.awoken = true;
			Call (m, "Awake");
		}

		static List<MonoBehaviour> Scripts ()
		{
			return objects.SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		static void Each (Action<MonoBehaviour> act)
		{
			foreach (var m in Scripts ())
				if (!m.gameObject.destroyed && m.gameObject.activeSelf && m.enabled)
					act (m);
		}

		static void RunDue (MonoBehaviour m)
		{
			foreach (var i in m.invokes.ToArray ())
				if (i.due <= clock && m.invokes.Remove (i))
					Call (m, i.method);
			foreach (var r in m.routines.ToArray ())
				if (r.frame < frames && r.due <= clock && m.routines.Remove (r))
					m.Step (r.routine);
		}

		/// <summary>
		/// The method of that name taking the value, else the one taking nothing.
		/// </summary>
		internal static MethodInfo Method (object target, string name, object value)
		{
			var methods = target.GetType ().GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Where (m => m.Name == name).ToArray ();
			return methods.FirstOrDefault (m => m.GetParameters ().Length == 1 && m.GetParameters () [0].ParameterType.IsInstanceOfType (value))
				?? methods.FirstOrDefault (m => m.GetParameters ().Length == 0);
		}

		/// <summary>
		/// Calls the method if the target has it; an exception is logged, as Unity does.
		/// </summary>
		internal static bool Call (object target, string name, object value = null)
		{
			var method = Method (target, name, value);
			if (method == null)
				return false;
			try {
				method.Invoke (target, method.GetParameters ().Length == 0 ? null : new [] { value });
			} catch (TargetInvocationException e) {
				Debug.LogError (e.InnerException.GetType ().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}
}
