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
		bridge.SetAdSwitch = 0;
		bridge.SetHbSwitch = 0;
		var review = Game.Printed (bridge.ObAd);
		Assert.DoesNotContain ("Java: ad", review);
		Assert.Contains ("请求广告失败", review);
	}
}
