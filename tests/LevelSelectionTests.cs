/*
 * Drives the level selection scene through typed click, key and wait lines run by Game. Panels are
 * checked by whether they are active, scenes by Application.loadedLevelName and saved state
 * through PlayerPrefs. The tests cover the mode and level panels and their Escape order, the click
 * sound setting, level locks based on the completed count, the entry pick after LevelCleared, the
 * timed ad and load of the loading scenes, and the video reward.
 */
using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
	[Fact]
	public void ModePanelFirstCareerOpensLevelsAndEscapeGoesBackThenToTheMenu ()
	{
		Game.Open ("levelselection");
		Assert.True (Game.Active ("ModelSelectionPanel"));
		Assert.False (Game.Active ("LevelSelectionPanel"));
		Game.Run ("click levelSelection careermode");
		Assert.True (Game.Active ("LevelSelectionPanel"));
		Assert.False (Game.Active ("ModelSelectionPanel"));
		// The first Escape goes from the level panel back to the mode panel without leaving the
		// scene, and only a second Escape loads the menu.
		Game.Run ("key Escape");
		Assert.True (Game.Active ("ModelSelectionPanel"));
		Assert.False (Game.Active ("LevelSelectionPanel"));
		Assert.Equal ("levelselection", Application.loadedLevelName);
		Game.Run ("key Escape");
		Assert.Equal ("Mainmenu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData (null, true)]
	[InlineData ("ON", true)]
	[InlineData ("OFF", false)]
	public void ClickSoundPlaysOnlyWhenSoundIsOnOrUnset (string status, bool plays)
	{
		Game.Open ("levelselection");
		// The key is removed so that the null case tests an unset sound status, which still plays
		// the click.
		Host.Prefs.Remove ("SoundStatus");
		if (status != null)
			PlayerPrefs.SetString ("SoundStatus", status);
		Assert.Equal (plays, Game.Run ("click levelSelection careermode").Contains ("Sound: click"));
	}

	[Theory]
	[InlineData (2)]
	[InlineData (3)]
	[InlineData (4)]
	[InlineData (5)]
	[InlineData (6)]
	[InlineData (7)]
	[InlineData (8)]
	public void LevelNOpensOnlyWhenCompletedReachesNPlus4 (int n)
	{
		Game.Open ("levelselection");
		// Level n needs completed to be at least n+4. With n=2, a value of 5 keeps the lock and
		// the level overlay shown and leaves loadlevel at its level1 default, while 6 unlocks the
		// level and sets loadlevel to level2.
		PlayerPrefs.SetInt ("completed", n + 3);
		Game.Run ("click levelSelection lvl" + n);
		Assert.True (Game.Active ("lockbtn"));
		Assert.False (Game.Active ("unlokbtn"));
		Assert.True (Game.Active ("Lvbtn" + n));
		Assert.Equal ("level1", levelSelection.loadlevel);
		PlayerPrefs.SetInt ("completed", n + 4);
		Game.Run ("click levelSelection lvl" + n);
		Assert.False (Game.Active ("lockbtn"));
		Assert.True (Game.Active ("unlokbtn"));
		// An unlock also hides the overlay of every level from 2 up to n.
		for (int k = 2; k <= n; k++)
			Assert.False (Game.Active ("Lvbtn" + k));
		Assert.Equal ("level" + n, levelSelection.loadlevel);
	}

	[Theory]
	[InlineData (3, "level4", "loadingScene")]
	[InlineData (8, null, "levelselection")]
	public void EntryPicksTheLevelAfterLevelClearedAndNextGoesOnlyWithAPick (int cleared, string picked, string scene)
	{
		Game.Start ("wait 2");
		PlayerPrefs.SetInt ("LevelCleared", cleared);
		// A completed value of 13 unlocks levels 2 to 8 under the n+4 rule, so only LevelCleared
		// decides the pick. A value of 3 picks level4 and next loads the loading scene, while 8
		// gives no pick and next stays on level selection.
		PlayerPrefs.SetInt ("completed", 13);
		Game.Run ("click MenuController Play", "click levelSelection next");
		Assert.Equal (picked, levelSelection.loadlevel);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("next", "loadingScene", "Level1")]
	[InlineData ("practicemode", "practiceModLodingScene", "Practice")]
	public void ALoadingSceneShowsAnAdAt2SecondsAndLoadsItsLevelAt4 (string button, string loading, string level)
	{
		Game.Open ("levelselection", "click levelSelection " + button);
		Assert.Equal (loading, Application.loadedLevelName);
		// The waits of 1.5 and 0.5 reach 2 seconds, when the ad shows. A further 1.5 seconds still
		// leaves the loading scene in place, and the last 0.5 brings the time to 4 seconds, when
		// the level loads.
		Assert.DoesNotContain ("Java: ad 0", Game.Run ("wait 1.5"));
		Assert.Contains ("Java: ad 0 shown", Game.Run ("wait 0.5"));
		Game.Run ("wait 1.5");
		Assert.Equal (loading, Application.loadedLevelName);
		Game.Run ("wait 0.5");
		Assert.Equal (level, Application.loadedLevelName);
	}

	[Theory]
	[InlineData ("1", 6, "Lvbtn2")]
	[InlineData ("2", 1, "Lvbtn3")]
	[InlineData ("3", 1, "Lvbtn4")]
	[InlineData ("4", 1, "Lvbtn5")]
	[InlineData ("5", 1, "Lvbtn6")]
	[InlineData ("6", 1, "Lvbtn7")]
	[InlineData ("7", 1, "Lvbtn8")]
	[InlineData ("8", 0, null)]
	public void TheVideoRewardUnlocksTheLevelAfterTheAdNumber (string ad, int completed, string overlay)
	{
		Game.Open ("levelselection");
		// The video ad for level k changes completed so that the next level unlocks. Ad 1 sets
		// completed to 6, ads 2 to 7 set it to 1, and ad 8 leaves it at 0.
		Assert.Contains ("Java: ad video shown", Game.Run ("click levelSelection ShowVideo " + ad));
		Assert.Equal (completed, PlayerPrefs.GetInt ("completed"));
		if (overlay != null)
			Assert.False (Game.Active (overlay));
	}
}
