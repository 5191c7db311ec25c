using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StoreStartsWithOneGoodPerPurchaseIdAndReportsReady ()
	{
		var printed = Game.Start ("wait 2");
		Assert.Contains ("Soomla No. of Purchase items in Goods Array: 3", printed);
		Assert.Contains ("OnStoreControllerInitialized", printed);
	}
}
