/*
 * Bridges Unity to the Android activity through a singleton that is created lazily and survives
 * scene loads. It caches the current activity as a static Java object, and every ad, payment,
 * channel and exit request becomes a static Java method call on that object. Init must run first:
 * it reads the ad and HB switches from Java and asks Java for the channel, passing this object's
 * name so the reply can reach SetTheChannel. It then starts coroutines that watch for the first
 * load of the main menu and show the push ad only while that scene is active. The two switches set
 * the game type, which decides whether ads and the push-ad loop run.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using System;
using System.Collections.Generic;

public class ExternalAndroidController : MonoBehaviour
{
		[HideInInspector]
		public static AndroidJavaObject s_jo;

		[HideInInspector]
		public GameObject m_target;

		private string CompanyName;
		private string ProductName;

		public enum GameType
		{
				Default,
				SHENHEBAO,
				GUANGGAOBAO,
				HEIBAO
		}

		//channel内容
		public List<bool> OnFirstOpenScenes  = new List<bool> ();
		/// <summary>
		/// Backing field for Inter; it is set only by the Inter getter, which also creates the host
		/// GameObject.
		/// </summary>
		private static ExternalAndroidController inter = null;

		/// <summary>
		/// The first read creates a new GameObject named ExternalAndroidController, adds this
		/// component and marks the object DontDestroyOnLoad. Later reads return that same instance.
		/// </summary>
		public static ExternalAndroidController Inter {
				get {
						if (inter == null) {
								var go = new GameObject () { name = "ExternalAndroidController" }; 
								go.AddComponent<ExternalAndroidController> ();
								DontDestroyOnLoad (go);
								inter = go.GetComponent<ExternalAndroidController> ();
						}
						return inter;
				}
		}

		#region MM平台相关

		[HideInInspector]
		public mmFunc m_mmF;
		[HideInInspector]
		public int m_count = 1;
		[HideInInspector]
		public bool m_isNextCycle = false;
		[HideInInspector]
		private static Dictionary<ItemId, string> s_payCodes;
		[HideInInspector]
		private ItemId m_payCode;
		[HideInInspector]
		public ItemId M_PayCode {
				get {
						return m_payCode;
				}
				set {
						m_payCode = value;
				}
		}

		#endregion


		public string TheChannel = "default";
		GameType gameType;

		/// <summary>
		/// Maps AdSwitch/HbSwitch as follows: 0/0 gives SHENHEBAO, 1/0 gives GUANGGAOBAO and 1/1
		/// gives HEIBAO. Any other pair keeps the last stored value, which is Default until some
		/// pair has matched.
		/// </summary>
		public GameType G_gameType {
				get {
						if (GetAdSwitch == 0 && GetHbSwitch == 0)
								gameType = GameType.SHENHEBAO;
						if (GetAdSwitch == 1 && GetHbSwitch == 0)
								gameType = GameType.GUANGGAOBAO;
						if (GetAdSwitch == 1 && GetHbSwitch == 1)
								gameType = GameType.HEIBAO;

						return gameType;
				}
		}

		/// <summary>
		/// Each oddsN is a chance out of 10 that is read by ObOddsN. For example, odds0 = 2 makes
		/// ObOdds0 true about 20% of the time.
		/// </summary>
		[SerializeField]
		int odds0 = 2;
		[SerializeField]
		int odds1 = 1;
		[SerializeField]
		int odds2 = 2;
		[SerializeField]
		int odds3 = 3;

		public bool AllowShowAd {
				get {
						if (G_gameType == GameType.GUANGGAOBAO || G_gameType == GameType.HEIBAO) {
								return true;
						} else
								return false;
				}
		}

		bool obAdOdds0 = false;

		[HideInInspector]
		public bool ObOdds0 {
				get {
						obAdOdds0 = false;
						// Integer Random.Range excludes its upper bound, so val is 1 to 10. The
						// test val <= odds therefore succeeds in odds of 10 cases, and a value of
						// 0 never succeeds.
						int val = UnityEngine.Random.Range (1, 11);
						if (val <= odds0) {
								obAdOdds0 = true;
						}
						return obAdOdds0;
				}
		}

		bool obAdOdds1 = false;

		[HideInInspector]
		public bool ObOdds1 {
				get {
						obAdOdds1 = false;
						int val = UnityEngine.Random.Range (1, 11);
						if (val <= odds1) {
								obAdOdds1 = true;
						}
						return obAdOdds1;
				}
		}

		bool obAdOdds2 = false;

		[HideInInspector]
		public bool ObOdds2 {
				get {
						obAdOdds2 = false;
						int val = UnityEngine.Random.Range (1, 11);
						if (val <= odds2) {
								obAdOdds2 = true;
						}
						return obAdOdds2;
				}
		}

		bool obAdOdds3 = false;

		[HideInInspector]
		public bool ObOdds3 {
				get {
						obAdOdds3 = false;
						int val = UnityEngine.Random.Range (1, 11);
						if (val <= odds3) {
								obAdOdds3 = true;
						}
						return obAdOdds3;
				}
		}

		//开关功能:   【0】审核包，无广告    【1】广告包：有广告
		private int AdSwitch = 1;

		public int SetAdSwitch {
				set {
						AdSwitch = value;
				}
		}

		public int GetAdSwitch {
				get {
						return AdSwitch;
				}
		}

		private int HbSwitch = 0;

		public int SetHbSwitch {
				set {
						HbSwitch = value;
				}
		}

		public int GetHbSwitch {
				get {
						return HbSwitch;
				}
		}

		#region 对Java 基础调用

		public bool FirstOpenGame = false;
		public bool InitComplete = false;

		//默认场景
		const string SceneName = "Mainmenu";

		/// <summary>
		/// 初始化控制交互类 **首要执行
		/// </summary>
		public void Init ()
		{
				if (InitComplete)
						return;

				// The activity must be cached before anything else, because every following call
				// goes through s_jo.
				AndroidSingle ();

				SetAdSwitch = s_jo.CallStatic<int> ("AdSwitch", new object[] { string.Empty });

				SetHbSwitch = s_jo.CallStatic<int> ("HbSwitch", new object[] { string.Empty });

				// Passes this object's name so the Java side can address its channel reply to this
				// GameObject.
				OBTC (gameObject.name);

				Screen.sleepTimeout = SleepTimeout.NeverSleep;

				Debug.Log ("Unity====开关值_ AD：" + GetAdSwitch + "；HB：" + GetHbSwitch);

				// Adds one first-open flag per build-settings scene, indexed by build index, for
				// GetOnFirstOpenScene.
				for (int i = 0; i < SceneManager.sceneCountInBuildSettings; i++) {
						OnFirstOpenScenes.Add (true);
				}

				// The push-ad loop is skipped for the review type, so that build never shows or
				// hides the push ad.
				StartCoroutine (TestFirstOpen ());
				//内推控制
				if (G_gameType != GameType.SHENHEBAO)
						StartCoroutine (NTController ());
		}

		IEnumerator TestFirstOpen ()
		{
				FirstOpenGame = true;
				// Polls once per frame until the main menu is active. The timer adds up
				// Time.deltaTime only after the scene check has failed.
				for (float _time = 0f; ; ) {
						yield return 0;
						if (SceneManager.GetActiveScene ().name == SceneName)
								break;
						// After about 10 seconds the wait ends, leaving FirstOpenGame true and
						// InitComplete false, so a later Init call is not blocked.
						if (_time >= 10.0f) {
								Debug.LogError ("First loaded scene Failed !!! ");
								yield break;
						}
						_time += Time.deltaTime;
				}
				// Keeps FirstOpenGame true for one more second after the main menu appears, and
				// only then marks initialisation complete.
				yield return new WaitForSeconds (1f);
				FirstOpenGame = false;

				InitComplete = true;
				Debug.Log (SceneManager.GetActiveScene ().name + "===First loaded complete===");
		}

		IEnumerator NTController ()
		{
				bool isOn = true;
				// This loop never ends and checks the scene every 0.2 seconds for as long as this
				// object lives.
				for (float _time = 0f; ; ) {
						if (SceneManager.GetActiveScene ().name == SceneName) {
								// isOn records whether a show is due, so OBNT and CLNT run only
								// when the main menu is entered or left, not on every poll.
								if (isOn) {
										OBNT ();
										isOn = false;
								}
						} else {
								if (!isOn) {
										CLNT ();
										isOn = true;
								}
						}
						yield return new WaitForSeconds (0.2f);
						_time += Time.deltaTime;
				}
		}

		/// <summary>
		/// 调用广告机制
		/// </summary>
		public void ObAd ()
		{
				try {
						// The review type (SHENHEBAO, both switches 0) gets no ad.
						if (GetAdSwitch == 1 || G_gameType != GameType.SHENHEBAO) {
								Debug.Log ("=========广告内容开启");
								s_jo.CallStatic ("PlayAd", "0");
						} else {

								Debug.Log ("Unity============请求广告失败； 广告开关值：" + GetAdSwitch);
						}
				} catch (Exception) {
						throw;
				}
		}

		/// <summary>
		/// 调用自定义广告机制
		/// </summary>
		/// <param name="n">参数发送</param>

		public void ObAd (string n)
		{
				Debug.Log ("=========启用自定义广告  编号:" + n);
				try {
						s_jo.CallStatic ("PlayAd", n);
				} catch (Exception) {
						throw;
				}
		}

		/// <summary>
		/// Stores the callback before asking Java for the video ad; ShowVideoGetReturn later
		/// invokes this stored delegate.
		/// </summary>
		public void ObAd (JavaCallBack callback)
		{
				Debug.Log ("=========启用委托类型视频广告  编号:video");
				CallBack = callback;
				try {
						s_jo.CallStatic ("PlayAd", "video");
				} catch (Exception) {
						throw;
				}

		}

		public JavaCallBack CallBack;

		public void ShowVideoGetReturn ()
		{
				// Invokes whatever callback was stored last. If none was ever stored, CallBack is
				// null and this call throws a NullReferenceException.
				CallBack ();
				Debug.Log ("=========发放奖励");
		}

		//用户自定义方法实现
		public void UserDefined (string n, string temp = "0")
		{
				Debug.Log ("=========启用自定义Java函数 方法名  " + n + "参数:" + temp);
				// Calls the static Java method named n, passing temp as its single string
				// argument.
				s_jo.CallStatic (n, temp);
		}

		public T UserDefined<T> (string n, string temp = "0")
		{
				Debug.Log ("=========启用自定义Java函数 方法名  " + n + "参数:" + temp);
				return s_jo.CallStatic<T> (n, temp);
		}

		/// <summary>
		/// 调用联盟机制
		/// </summary>
		/// <param name="i">支付代码</param>
		public void OBLB (string i)
		{
				s_jo.CallStatic ("offical_pay", i);
		}

		/// <summary>
		/// 调用爱趣花机制
		/// </summary>
		/// <param name="i">支付代码</param>
		public void OBQR (string i)
		{
				s_jo.CallStatic ("readly_pay", i);
		}


		/// <summary>
		/// 调用试玩界面
		/// </summary>
		public void OBNT ()
		{
				Debug.Log ("Unity展示内推");
				s_jo.CallStatic ("showPushAd");
		}

		/// <summary>
		/// 关闭试玩界面
		/// </summary>
		public void CLNT ()
		{
				Debug.Log ("Unity关闭内推");
				s_jo.CallStatic ("hidePushAd");
		}

		/// <summary>
		/// 退出游戏，
		/// </summary>
		public void Exit ()
		{
				Debug.Log ("Unity退出游戏");

				try {
						s_jo.CallStatic ("ExitGame");
				} catch (Exception) {
						// If the Java exit call throws, the game quits through Unity and the
						// exception is still rethrown to the caller.
						Application.Quit ();
						throw;
				}
		}

		/// <summary>
		/// 通过Java获取设置Unity渠道，若成功调用MessageToUnityGameObject（调用getTheChannel的物体）的SetTheChannel（渠道）方法
		/// </summary>
		/// <param name="id">Unity调用物体的名字（name）</param>
		private void OBTC (string id)
		{
				Debug.Log ("Unity====Start get The Channel");
				Debug.Log ("Unity====Please SendMassage to 《SetTheCannel(channel)》");
				try {
						// The channel is not returned here; Java is expected to send it back to
						// the object named by id.
						s_jo.CallStatic ("GetTheChannel", id);
				} catch (Exception) {
						Debug.LogError ("Unity====Not get The Channel  ? ");

						throw;
				}
		}

		/// <summary>
		/// 设置Unity获取到的游戏渠道值，不用调用
		/// </summary>
		/// <param name="channel">参数为Java  MessageToUnityGameObject的值</param>

		public string SetTheChannel (string channel)
		{
				Debug.LogWarning ("Unity====Get The Channel  type = " + channel);
				// Overwrites the default "default" channel and returns the value just stored.
				TheChannel = channel;
				return TheChannel;
		}


		#endregion

		#region 其他

		public static bool isNewDay (string type)
		{
				// The PlayerPrefs entry under type is a '/'-separated list of long date strings. A
				// date not yet in the list is appended and true is returned, so each key gives
				// true once per calendar day.
				if (PlayerPrefs.GetString (type).Contains (DateTime.Now.ToLongDateString ()) == false) {
						string str = PlayerPrefs.GetString (type);
						PlayerPrefs.SetString (type, str + '/' + DateTime.Now.ToLongDateString ());
						return true;
				}
				return false;
		}

		public bool GetOnFirstOpenScene (int Count)
		{
				// When Count is the active scene's build index, the flag returns true once and is
				// then cleared. Count must be a valid index into the list that Init fills;
				// otherwise indexing throws.
				if (Count == SceneManager.GetActiveScene ().buildIndex) {
						if (OnFirstOpenScenes [Count]) {
								OnFirstOpenScenes [Count] = false;
								Debug.Log ("Unity==场景首次运行");
								return true;
						} else {
								Debug.Log ("Unity==场景场景已经运行");
								return false;
						}
				} else {
						Debug.Log ("Unity==场景编号不匹配");
						// For any other scene the flag is only read and is not cleared.
						return OnFirstOpenScenes [Count];
				}
		}
		#endregion



		#region MM平台相关

		/// <summary>
		/// 调用mmJava方法
		/// </summary>
		public void mmHandle ()
		{
				print ("dasdas");
				// The Dictionary indexer throws KeyNotFoundException for an ItemId with no entry.
				// s_payCodes also stays null until AndroidSingle has run.
				string itemId = s_payCodes [m_payCode];
				print ("duanle");

				if (itemId == null || itemId == string.Empty) {
						Debug.LogError ("get item id error!!!!");
						return;
				}

				print ("dsadasdasd");

				// With no target set, this controller's own GameObject is used as the callback
				// object.
				if (m_target == null)
						m_target = gameObject;

				print ("dsadasdasd");

				string func = m_mmF.ToString ();

				Debug.Log ("mm function name : " + func + "!!!!");
				Debug.Log ("item id : " + itemId);
				Debug.Log ("callBack object name : " + m_target.name);
				Debug.Log ("buy count : " + m_count);
				// Only order_n reaches Java; the other mmFunc values just log their details and
				// make no call.
				switch (m_mmF) {
				case mmFunc.order_n:
						s_jo.CallStatic ("order_pay", itemId);
						break;
				}
		}
		#endregion

		public void AndroidSingle ()
		{
				// Fetches UnityPlayer.currentActivity once and keeps it in the static field for
				// all later calls. The temporary AndroidJavaClass is disposed by the using block.
				if (s_jo == null) {
						using (var unityPlayer = new AndroidJavaClass ("com.unity3d.player.UnityPlayer")) {
								s_jo = unityPlayer.GetStatic<AndroidJavaObject> ("currentActivity");
						}
						if (s_jo == null) {
								Debug.LogError ("get static object fail***");
						} else
								Debug.Log ("jni init finish");
				}

				// The static item-to-pay-code table is filled only once, so calling this again
				// adds no duplicate keys.
				if (s_payCodes == null) {
						s_payCodes = new Dictionary<ItemId, string> ();
						s_payCodes.Add (ItemId.item1, "YOUR_MM_PAYCODE_1");
						s_payCodes.Add (ItemId.item2, "YOUR_MM_PAYCODE_2");
						s_payCodes.Add (ItemId.item3, "YOUR_MM_PAYCODE_3");
						Debug.Log ("mm payCodes init finish");
				}

		}
}
