/*
 * Exercises the main menu once the splash has passed after two seconds: play, the quit
 * confirmation, settings with their ads, and music and sound toggles that are saved in PlayerPrefs
 * and shown through button sprites. It also covers the more and share buttons and the store built
 * on Soomla. The store checks read the console lines printed by the store event handlers and call
 * StoreInventory and StoreEvents directly for the error and paid cases. The last test compares the
 * store object kept across scene loads with the copy the menu brings when it loads again.
 */
using Soomla;
using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Reads the sprite name of a button's Image, which the toggles switch between the On and Off
	/// sprites.
	/// </summary>
	static string Sprite (string button)
	{
		return Host.Named (button).GetComponent<Image> ().sprite.name;
	}

	[Fact]
	public void PlayShowsAnAdClicksAndOpensLevelSelection ()
	{
		Game.Start ("wait 2");
		// SendMessage calls Play directly, and the scene change appears only after another half
		// second.
		var played = Game.Printed (() => GameObject.Find ("MenuController").SendMessage ("Play"));
		Assert.Contains ("Java: ad 0 shown", played);
		Assert.Contains ("Sound: click", played);
		Game.Run ("wait 0.5");
		Assert.Equal ("levelselection", Application.loadedLevelName);
	}

	[Fact]
	public void QuitAsksNoUndoesAndYesClicksAndQuits ()
	{
		// Quit hides the title and menu and shows the Qpanal panel, and QuitNo brings them back.
		Game.Start ("wait 2", "click MenuController Quit");
		Assert.True (Game.Active ("Qpanal"));
		Assert.False (Game.Active ("title") || Game.Active ("menu"));
		Game.Run ("click MenuController QuitNo");
		Assert.False (Game.Active ("Qpanal"));
		Assert.True (Game.Active ("title") && Game.Active ("menu"));
		Assert.Contains ("Sound: click", Game.Run ("click MenuController QuitYes"));
		Assert.True (Host.quit);
	}

	[Fact]
	public void SettingsOpenAndCloseWithAnAdEachWay ()
	{
		Game.Start ("wait 2");
		Assert.Contains ("Java: ad 0 shown", Game.Run ("click MenuController setting"));
		Assert.True (Game.Active ("Settingcanvas"));
		Assert.False (Game.Active ("menu"));
		Assert.Contains ("Java: ad 0 shown", Game.Run ("click MenuController back_setting"));
		Assert.False (Game.Active ("Settingcanvas"));
		Assert.True (Game.Active ("menu"));
	}

	[Fact]
	public void MusicAndSoundStartOnAndFlipTheSavedValueSpriteAndSourceOnASecondVisitToo ()
	{
		// Going to level selection and back with Escape makes this the second visit to the menu,
		// so the toggles are tested on a reloaded settings canvas.
		Game.Start ("wait 2", "click MenuController Play", "key Escape", "click MenuController setting");
		Assert.Equal ("ON", PlayerPrefs.GetString ("MusicStatus"));
		Assert.Equal ("ON", PlayerPrefs.GetString ("SoundStatus"));
		Game.Run ("click Settingcanvas MusicChange", "click Settingcanvas SoundChange");
		Assert.Equal ("OFF", PlayerPrefs.GetString ("MusicStatus"));
		Assert.Equal ("MusicOff", Sprite ("musicButton"));
		// Turning music off disables the Music audio source at once, and the later check shows
		// that the MusicController source is disabled as well.
		Assert.False (Host.Named ("Music").GetComponent<AudioSource> ().enabled);
		Assert.Equal ("OFF", PlayerPrefs.GetString ("SoundStatus"));
		Assert.Equal ("SoundOff", Sprite ("soundButton"));
		// With sound saved as OFF, neither back_setting nor Play prints a click.
		Assert.DoesNotContain ("Sound:", Game.Run ("click MenuController back_setting", "click MenuController Play"));
		Assert.False (Host.Named ("MusicController").GetComponent<AudioSource> ().enabled);
	}

	[Fact]
	public void SavedOffShowsOnTheNextMenuAndFlipsBackOn ()
	{
		Game.Start ("wait 2", "click MenuController setting", "click Settingcanvas MusicChange", "click Settingcanvas SoundChange");
		// The OFF values saved on the first visit are read when the menu loads again, which is why
		// both sprites start as Off.
		Game.Run ("click MenuController back_setting", "click MenuController Play", "key Escape", "click MenuController setting");
		Assert.Equal ("MusicOff", Sprite ("musicButton"));
		Assert.Equal ("SoundOff", Sprite ("soundButton"));
		Game.Run ("click Settingcanvas MusicChange", "click Settingcanvas SoundChange");
		Assert.Equal ("ON", PlayerPrefs.GetString ("MusicStatus"));
		Assert.Equal ("MusicOn", Sprite ("musicButton"));
		Assert.Equal ("ON", PlayerPrefs.GetString ("SoundStatus"));
		Assert.Equal ("SoundOn", Sprite ("soundButton"));
		Assert.Contains ("Sound: click", Game.Run ("click MenuController back_setting"));
	}

	[Fact]
	public void MoreOpensTheStoreAddressAndShareSendsTitleThenUrl ()
	{
		Game.Start ("wait 2");
		Assert.Contains ("OpenURL: https://itunes.apple.com/us/developer/", Game.Run ("click MenuController more"));
		var shared = Game.Run ("click MenuController share");
		// The share text is a quoted title line followed by the app address on the next line.
		Assert.Matches ("Java: share \"[^\n]+\nhttps://itunes.apple.com/us/app/", shared);
	}

	[Fact]
	public void StoreStartsWithOneGoodPerPurchaseIdAndReportsReady ()
	{
		var printed = Game.Start ("wait 2");
		// Start-up must print a count of three goods, one for each purchase id, and the
		// initialized event.
		Assert.Contains ("Soomla No. of Purchase items in Goods Array: 3", printed);
		Assert.Contains ("OnStoreControllerInitialized", printed);
	}

	[Fact]
	public void BuyButtonsStartPurchasesOfGoods0To2AndTheMarketAnswersUnpaid ()
	{
		Game.Start ("wait 2");
		// Each Buy button starts a purchase of one of goods 0 to 2. The market answers unpaid, so
		// no purchase event or item-purchased event follows.
		var printed = Game.Run ("click Store Buy_Wedding", "click Store Buy_Party", "click Store Buy_RemoveAds_ButtonClick", "click Store loadAndroidNative");
		Assert.Contains ("OnMarketPurchaseStarted: wedding", printed);
		Assert.Contains ("OnMarketPurchaseStarted: party", printed);
		Assert.Contains ("OnMarketPurchaseStarted: remove_ads", printed);
		Assert.Contains ("Market: remove_ads not paid", printed);
		Assert.DoesNotContain ("OnMarketPurchase:", printed);
		Assert.DoesNotContain ("OnItemPurchased", printed);
		// loadAndroidNative sets the obj reference of UnlockItems.
		Assert.NotNull (Host.Named ("Store").GetComponent<UnlockItems> ().obj);
	}

	[Fact]
	public void AnUnknownItemIsAStoreErrorAndAPaidPurchaseLogsItsOwnGood ()
	{
		Game.Start ("wait 2");
		Assert.Contains ("OnUnexpectedErrorInStore", Game.Printed (() => StoreInventory.BuyItem ("gold")));
		// Raising OnMarketPurchase for goods[1] logs only that good's success line.
		var paid = Game.Printed (() => StoreEvents.OnMarketPurchase (SoomlaInventory.goods [1], "receipt", null));
		Assert.Contains ("Test2 Purchased Successfully !", paid);
		Assert.DoesNotContain ("Test1", paid);
		Assert.DoesNotContain ("Test3", paid);
	}

	[Fact]
	public void KeptStoreOutlivesLoadsAndTheMenuDestroysItsOwnCopyWhoseEventsLogNoMore ()
	{
		Game.Start ("wait 2");
		var store = Host.Named ("Store");
		Game.Run ("click MenuController Play");
		// The Store object kept from boot is still the same instance after level selection loads.
		Assert.Same (store, Host.Named ("Store"));
		var printed = Game.Run ("key Escape", "click Store Buy_Party");
		Assert.Equal ("Mainmenu", Application.loadedLevelName);
		// After returning to the menu, one Buy prints exactly one start line, so the menu's own
		// Store copy was destroyed and its handlers no longer log.
		Assert.Single (printed.Split ('\n'), "OnMarketPurchaseStarted: party");
		store.SetActive (false);
		// Once the kept store is deactivated, GameObject.Find finds no Store at all, which shows
		// that no second copy remained.
		Assert.Null (GameObject.Find ("Store"));
	}
}
