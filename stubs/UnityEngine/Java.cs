// Stand-in for the Java side of the Android build: the game's activity with its ad, pay, channel
// and exit calls, the share plug-in and the ads plug-in, reached through AndroidJavaClass by their
// Java class names. The ad network, the pay services and the share sheet are not here: each call
// prints what the phone would show, and every payment answers unpaid.
using UnityEngine;

namespace com.unity3d.player
{
	public class UnityPlayer
	{
		public static UnityPlayerActivity currentActivity = new UnityPlayerActivity ();
	}

	/// <summary>
	/// The game calls these as statics of the current activity's class.
	/// </summary>
	public class UnityPlayerActivity
	{
		static string channelObject;

		/// <summary>
		/// 1: the ad package.
		/// </summary>
		public static int AdSwitch (string s)
		{
			return 1;
		}

		public static int HbSwitch (string s)
		{
			return 0;
		}

		/// <summary>
		/// Remembers the object and answers it through UnitySendMessage.
		/// </summary>
		public static void GetTheChannel (string objectName)
		{
			channelObject = objectName;
			Host.Post (objectName, "SetTheChannel", "android");
		}

		/// <summary>
		/// A video is watched to its end at once and its reward reported back.
		/// </summary>
		public static void PlayAd (string n)
		{
			Debug.Log ("Java: ad " + n + " shown");
			if (n == "video")
				Host.Post (channelObject, "ShowVideoGetReturn");
		}

		public static void showPushAd ()
		{
			Debug.Log ("Java: push ad shown");
		}

		public static void hidePushAd ()
		{
			Debug.Log ("Java: push ad hidden");
		}

		public static void offical_pay (string code)
		{
			Unpaid ("offical_pay", code);
		}

		public static void readly_pay (string code)
		{
			Unpaid ("readly_pay", code);
		}

		public static void order_pay (string code)
		{
			Unpaid ("order_pay", code);
		}

		static void Unpaid (string how, string code)
		{
			Debug.Log ("Java: " + how + " " + code + ": not paid");
		}

		public static void ExitGame ()
		{
			Application.Quit ();
		}
	}
}

namespace com.myplugin.test
{
	public class ShareClass
	{
		public static ShareClass instance ()
		{
			return new ShareClass ();
		}

		/// <summary>
		/// Prints the text that the phone's share sheet would get.
		/// </summary>
		public void ShareOnClick (string text)
		{
			Debug.Log ("Java: share \"" + text + "\"");
		}
	}
}

namespace com.peldelia.androidlib
{
	public class AdsClass
	{
		public static AdsClass _instance;

		public static AdsClass instance ()
		{
			return _instance ??= new AdsClass ();
		}
	}
}
