/*
 * Follows start-up from the splash to the menu. The splash prints the switch values and fills one
 * first-open flag per built scene. The menu loads at 2 seconds with the channel set and the push
 * ad shown, InitComplete turns true a second later, and Play hides the push ad.
 */
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void SplashInitsTheBridgeThenTheMenuShowsThePushAd ()
	{
		var splash = Game.Start ();
		Assert.Contains ("AD：1；HB：0", splash);
		var bridge = ExternalAndroidController.Inter;
		Assert.Equal (Program.BuildList.Length, bridge.OnFirstOpenScenes.Count);
		var menu = Game.Run ("wait 1.5");
		Assert.Equal ("Splash", Application.loadedLevelName);
		menu += Game.Run ("wait 0.5");
		Assert.Equal ("Mainmenu", Application.loadedLevelName);
		Assert.Equal ("android", bridge.TheChannel);
		Assert.Contains ("Java: push ad shown", menu);
		Assert.False (bridge.InitComplete);
		Game.Run ("wait 1");
		Assert.True (bridge.InitComplete);
		// Calling Init again keeps one flag per scene rather than adding more.
		bridge.Init ();
		Assert.Equal (Program.BuildList.Length, bridge.OnFirstOpenScenes.Count);
		Assert.Contains ("Java: push ad hidden", Game.Run ("click MenuController Play"));
	}
}
