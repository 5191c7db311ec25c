// Stand-in for the Unity components and values that the game's scenes hold: transforms, vectors
// and rotations, colliders, rigid bodies, audio, sprites and the UI's buttons, images and texts.
// There is no physics, rendering or sound here: a clip played is printed.
using System;
using System.Globalization;

namespace UnityEngine
{
	/// <summary>
	/// There is no hierarchy, so the local position is the position.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 position { get; set; }
		public Vector3 eulerAngles { get; set; }

		public Vector3 localPosition { get => position; set => position = value; }

		public Quaternion rotation {
			get => Quaternion.Euler (eulerAngles.x, eulerAngles.y, eulerAngles.z);
			set => eulerAngles = value.eulerAngles;
		}
	}

	public class RectTransform : Transform
	{
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance (Vector3 a, Vector3 b)
		{
			return (float)Math.Sqrt ((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}

		public override string ToString ()
		{
			return string.Format (CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
		}
	}

	public struct Quaternion
	{
		public float x, y, z, w;

		public Quaternion (float x, float y, float z, float w)
		{
			this.x = x;
			this.y = y;
			this.z = z;
			this.w = w;
		}

		/// <summary>
		/// Degrees about z, then x, then y, as Unity applies Euler angles.
		/// </summary>
		public static Quaternion Euler (float x, float y, float z)
		{
			return Product (Product (About (0, 1, 0, y), About (1, 0, 0, x)), About (0, 0, 1, z));
		}

		public Vector3 eulerAngles => new Vector3 (
			Degrees (Math.Asin (Math.Clamp (2 * (w * x - y * z), -1, 1))),
			Degrees (Math.Atan2 (2 * (x * z + w * y), 1 - 2 * (x * x + y * y))),
			Degrees (Math.Atan2 (2 * (x * y + w * z), 1 - 2 * (x * x + z * z))));

		static Quaternion About (float ax, float ay, float az, float degrees)
		{
			double half = degrees * Math.PI / 360;
			float s = (float)Math.Sin (half);
			return new Quaternion (ax * s, ay * s, az * s, (float)Math.Cos (half));
		}

		static Quaternion Product (Quaternion a, Quaternion b)
		{
			return new Quaternion (
				a.w * b.x + a.x * b.w + a.y * b.z - a.z * b.y,
				a.w * b.y - a.x * b.z + a.y * b.w + a.z * b.x,
				a.w * b.z + a.x * b.y - a.y * b.x + a.z * b.w,
				a.w * b.w - a.x * b.x - a.y * b.y - a.z * b.z);
		}

		static float Degrees (double radians)
		{
			return (float)((radians * 180 / Math.PI % 360 + 360) % 360);
		}
	}

	public class Collider : Component
	{
		public bool isTrigger;
	}

	public class BoxCollider : Collider
	{
	}

	public enum RigidbodyConstraints
	{
		None = 0,
		FreezeAll = 126
	}

	public class Rigidbody : Component
	{
		public RigidbodyConstraints constraints;
	}

	public class AudioClip : Object
	{
	}

	public class Sprite : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot (AudioClip clip)
		{
			Debug.Log ("Sound: " + clip.name);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			PlayOneShot (clip);
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Button : Component
	{
		public Image image;
	}

	public class Text : Component
	{
		public string text;
	}
}
