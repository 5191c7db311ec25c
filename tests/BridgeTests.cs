/*
 * Checks the Android bridge singleton reached through ExternalAndroidController.Inter after
 * Game.Start, which clears every writable static field and boots again, so each test begins with
 * the default switches. Calls are judged by the console lines that Game.Printed captures, where a
 * line starting with "Java: " marks a call that reached the Java side. The tests cover ad display
 * under the two switches, the pay handler, the game type the switches select, once-per-key day
 * checks and the odds properties.
 */
using UnityEngine;
using Xunit;

public class BridgeTests
{
	[Fact]
	public void ObAdPlaysInTheAdPackageAndNotInTheReviewPackage ()
	{
		Game.Start ();
		var bridge = ExternalAndroidController.Inter;
		Assert.Contains ("Java: ad 0 shown", Game.Printed (bridge.ObAd));
		// With both switches at 0 the game type is SHENHEBAO (see the game-type test), and ObAd
		// prints the failure text instead of reaching the Java side.
		bridge.SetAdSwitch = 0;
		bridge.SetHbSwitch = 0;
		var review = Game.Printed (bridge.ObAd);
		Assert.DoesNotContain ("Java: ad", review);
		Assert.Contains ("请求广告失败", review);
	}

	[Fact]
	public void BridgeCallsReachTheJavaSide ()
	{
		Game.Start ();
		var bridge = ExternalAndroidController.Inter;
		bool rewarded = false;
		// ObAd with a callback does not reward at once: the flag stays false until another half
		// second of game time is run.
		var printed = Game.Printed (() => {
			bridge.ObAd ("3");
			bridge.ObAd (() => rewarded = true);
			bridge.UserDefined ("PlayAd", "5");
			bridge.OBLB ("11");
			bridge.OBQR ("12");
			bridge.OBNT ();
			bridge.CLNT ();
		});
		Assert.False (rewarded);
		Game.Run ("wait 0.5");
		Assert.True (rewarded);
		foreach (var call in new [] { "ad 3 shown", "ad video shown", "ad 5 shown", "offical_pay 11: not paid", "readly_pay 12: not paid", "push ad shown", "push ad hidden" })
			Assert.Contains ("Java: " + call, printed);
		// AdSwitch reads back as 1, its value after start-up.
		Assert.Equal (1, bridge.UserDefined<int> ("AdSwitch"));
		Assert.Equal ("x", bridge.SetTheChannel ("x"));
		Assert.Equal ("x", bridge.TheChannel);
		// Exit is expected to quit the host, which is seen through Host.quit.
		bridge.Exit ();
		Assert.True (Host.quit);
	}

	[Fact]
	public void MmHandleOrdersOnlyForOrderNWithThePayCodeOfTheChosenItem ()
	{
		Game.Start ();
		var bridge = ExternalAndroidController.Inter;
		// With the default mmFunc, mmHandle places an order using the pay code that belongs to
		// item2.
		bridge.M_PayCode = ItemId.item2;
		Assert.Contains ("Java: order_pay YOUR_MM_PAYCODE_2: not paid", Game.Printed (bridge.mmHandle));
		// With the function set to query, mmHandle prints no order line.
		bridge.m_mmF = mmFunc.query;
		Assert.DoesNotContain ("order_pay", Game.Printed (bridge.mmHandle));
	}

	[Fact]
	public void GameTypeFollowsTheSwitchPairsAndAnUnlistedPairKeepsTheLast ()
	{
		Game.Start ();
		var bridge = ExternalAndroidController.Inter;
		// The default switches, AD 1 and HB 0, give GUANGGAOBAO.
		Assert.Equal (ExternalAndroidController.GameType.GUANGGAOBAO, bridge.G_gameType);
		bridge.SetHbSwitch = 1;
		Assert.Equal (ExternalAndroidController.GameType.HEIBAO, bridge.G_gameType);
		Assert.True (bridge.AllowShowAd);
		// AD 0 with HB 1 matches no listed pair, so the type stays HEIBAO from the previous
		// setting.
		bridge.SetAdSwitch = 0;
		Assert.Equal (ExternalAndroidController.GameType.HEIBAO, bridge.G_gameType);
		bridge.SetHbSwitch = 0;
		Assert.Equal (ExternalAndroidController.GameType.SHENHEBAO, bridge.G_gameType);
		Assert.False (bridge.AllowShowAd);
	}

	[Fact]
	public void NewDayIsTrueOncePerKeyAndFirstOpenOnceForTheActiveSceneOnly ()
	{
		Game.Start ();
		// On a fresh start isNewDay returns true the first time for a key and false on the next
		// call, and each key has its own first time.
		Assert.True (ExternalAndroidController.isNewDay ("gift"));
		Assert.False (ExternalAndroidController.isNewDay ("gift"));
		Assert.True (ExternalAndroidController.isNewDay ("spin"));
		var bridge = ExternalAndroidController.Inter;
		// Here the flag for index 1 is never consumed and stays true on every call, while the flag
		// for index 0 is true once and then false.
		Assert.True (bridge.GetOnFirstOpenScene (1));
		Assert.True (bridge.GetOnFirstOpenScene (1));
		Assert.True (bridge.GetOnFirstOpenScene (0));
		Assert.False (bridge.GetOnFirstOpenScene (0));
	}

	[Fact]
	public void OddsComeTrueAboutTheirTenthsOfTheTime ()
	{
		Game.Start ();
		var bridge = ExternalAndroidController.Inter;
		var hits = new int[4];
		// Each property is drawn 20000 times. The expected counts are 4000, 2000, 4000 and 6000,
		// which are 4, 2, 4 and 6 tenths of the draws, with a band of 300 on either side.
		for (int i = 0; i < 20000; i++) {
			hits [0] += bridge.ObOdds0 ? 1 : 0;
			hits [1] += bridge.ObOdds1 ? 1 : 0;
			hits [2] += bridge.ObOdds2 ? 1 : 0;
			hits [3] += bridge.ObOdds3 ? 1 : 0;
		}
		Assert.InRange (hits [0], 3700, 4300);
		Assert.InRange (hits [1], 1700, 2300);
		Assert.InRange (hits [2], 3700, 4300);
		Assert.InRange (hits [3], 5700, 6300);
	}
}
