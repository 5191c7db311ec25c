// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour):
// only the members that the game calls, run by the frame loop in Host.cs.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static void Destroy (Object obj)
		{
			var go = obj as GameObject;
			go.destroyed = true;
			Host.objects.Remove (go);
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public sealed class GameObject : Object
	{
		internal List<Component> components = new List<Component> ();
		internal bool kept, destroyed;
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public GameObject gameObject => this;
		public bool activeSelf { get; private set; } = true;
		public bool activeInHierarchy => activeSelf;

		public GameObject () : this ("New Game Object")
		{
		}

		public GameObject (string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add (transform);
			Host.objects.Add (this);
		}

		public void SetActive (bool value)
		{
			activeSelf = value;
		}

		/// <summary>
		/// A Transform replaces the object's own, as a RectTransform does in Unity.
		/// </summary>
		public T AddComponent<T> () where T : Component, new()
		{
			var c = new T { gameObject = this };
			if (c is Transform t) {
				components.Remove (transform);
				transform = t;
			}
			components.Add (c);
			if (c is MonoBehaviour m && !Host.layingOut)
				Host.Awake (m);
			return c;
		}

		public T GetComponent<T> ()
		{
			foreach (var c in components)
				if (c is T t)
					return t;
			return default (T);
		}

		/// <summary>
		/// Calls the method, public or not, on every component that has it.
		/// </summary>
		public void SendMessage (string methodName, object value = null)
		{
			bool received = false;
			foreach (var c in components.ToArray ())
				received |= Host.Call (c, methodName, value);
			if (!received)
				Debug.LogError ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name)
		{
			return Host.objects.Find (o => o.activeSelf && o.name == name);
		}

		public static GameObject FindWithTag (string tag)
		{
			return Host.objects.Find (o => o.activeSelf && o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }

		public T GetComponent<T> ()
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;
		internal List<(float due, string method)> invokes = new List<(float, string)> ();
		internal List<(float due, int frame, IEnumerator routine)> routines = new List<(float, int, IEnumerator)> ();

		/// <summary>
		/// Calls the method after that many seconds of scaled time.
		/// </summary>
		public void Invoke (string methodName, float time)
		{
			if (Host.Method (this, methodName, null) == null) {
				Debug.LogError ("Trying to Invoke method: " + GetType ().Name + "." + methodName + " couldn't be called.");
				return;
			}
			invokes.Add ((Host.clock + time, methodName));
		}

		/// <summary>
		/// Runs the routine to its first yield now, then steps it in a later frame, after its wait.
		/// </summary>
		public void StartCoroutine (IEnumerator routine)
		{
			Step (routine);
		}

		internal void Step (IEnumerator routine)
		{
			try {
				if (routine.MoveNext ())
					routines.Add ((Host.clock + ((routine.Current as WaitForSeconds)?.seconds ?? 0), Host.frames, routine));
			} catch (Exception e) {
				Debug.LogError (e.GetType ().Name + ": " + e.Message);
			}
		}

		public static void print (object message)
		{
			Debug.Log (message);
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;

		public WaitForSeconds (float seconds)
		{
			this.seconds = seconds;
		}
	}

	public class HideInInspector : Attribute
	{
	}

	public class SerializeField : Attribute
	{
	}
}
