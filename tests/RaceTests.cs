/*
 * Runs races in the level scenes through Game.Open. In the typed lines, "enter X N" sends object X
 * into checkpoint or collider N, "move" places an object and "click" calls a named method. Lap,
 * position and wrong-direction state follow the order of checkpoints 1 to 3 and are read from UI
 * text and panel activity. The race end is tested through the RaceManager timers and the RaceEnd
 * method, whose outcome depends on place and level and which freezes time and audio. Saved
 * progress, pause, result buttons, restart and respawn follow.
 */
using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void RaceManagerShowsTheFinishImageAfter30SecondsAnd150InLevel5 ()
	{
		// Level1 shows the finish image at 30 seconds. Level5 has a longer timer, so the image is
		// still hidden at 30 seconds and shown by 150.
		Game.Open ("Level1", "wait 29");
		Assert.False (Game.Active ("finishimg"));
		Game.Run ("wait 1");
		Assert.True (Game.Active ("finishimg"));
		Game.Open ("Level5", "wait 30");
		Assert.False (Game.Active ("finishimg"));
		Game.Run ("wait 120");
		Assert.True (Game.Active ("finishimg"));
	}

	[Fact]
	public void PlayerScriptShowsTheFinishImage5SecondsAfterTheSecondToLastLap ()
	{
		// Passing the three checkpoints completes the lap before the last of two, and the finish
		// image follows 5 seconds later, so the 4.5 second wait falls just short of it.
		var printed = Game.Open ("Level1", "enter Player 1", "enter Player 2", "enter Player 3", "wait 4.5");
		Assert.DoesNotContain ("couldn't be called", printed);
		Assert.False (Game.Active ("finishimg"));
		Game.Run ("wait 0.5");
		Assert.True (Game.Active ("finishimg"));
		Game.Start ("wait 2");
		Application.LoadLevel ("Level1");
		Host.Frame ();
		// After one Host.Frame brings up the loaded scene, totalLaps is raised to 3 before the
		// race starts. The same lap is then no longer second to last, so no finish image appears
		// even after 25 seconds.
		Host.Named ("RaceManager").GetComponent<RaceManager> ().totalLaps = 3;
		Game.Run ("wait 0.5", "enter Player 1", "enter Player 2", "enter Player 3", "wait 25");
		Assert.False (Game.Active ("finishimg"));
	}

	[Fact]
	public void CheckpointsInOrderCountLapsAndTheLastLapEndsTheRace ()
	{
		Game.Open ("Level1", "enter Player 1", "enter Player 2", "enter Player 3");
		// After checkpoints 1, 2 and 3 the lap counter reads 2 of 2.
		Assert.Equal ("2", Game.Text ("currentLap"));
		Assert.Equal ("/2", Game.Text ("totalLap"));
		Game.Run ("enter Player 1");
		Assert.False (Game.Active ("WrongDirectionImage"));
		Assert.False (Game.Active ("levelclearpanel"));
		// A second pass through checkpoints 1 to 3 finishes lap 2, the last one, so the counter
		// stays at 2 and the clear panel shows.
		Game.Run ("enter Player 2", "enter Player 3");
		Assert.Equal ("2", Game.Text ("currentLap"));
		Assert.True (Game.Active ("levelclearpanel"));
	}

	[Fact]
	public void WrongDirectionImageShowsOutOfOrderUntilTheNextInOrder ()
	{
		// Returning to checkpoint 1 after 2 is out of order, and the image clears at the next
		// in-order checkpoint, 2.
		Game.Open ("Level1", "enter Player 1", "enter Player 2", "enter Player 1");
		Assert.True (Game.Active ("WrongDirectionImage"));
		Game.Run ("enter Player 2");
		Assert.False (Game.Active ("WrongDirectionImage"));
	}

	[Fact]
	public void StartColliderTurnsSolidOnceCrossedAndATriggerAgainAtTheStartingPoint ()
	{
		Game.Open ("Level1", "enter Player startcollider");
		// After the first crossing, the start collider is solid and stops the player, and
		// checkpoint 1 turns it back into a trigger.
		Assert.Contains ("Player is stopped by startcollider", Game.Run ("enter Player startcollider"));
		Game.Run ("enter Player 1");
		Assert.True (Host.Named ("startcollider").GetComponent<BoxCollider> ().isTrigger);
	}

	[Fact]
	public void LapImageShowsAfter15SecondsInPracticeOnly ()
	{
		Game.Open ("Practice", "wait 14.5");
		Assert.False (Game.Active ("lapeimage"));
		Game.Run ("wait 0.5");
		Assert.True (Game.Active ("lapeimage"));
		// Level1 shows no lap image, even at 15 seconds.
		Game.Open ("Level1", "wait 15");
		Assert.False (Game.Active ("lapeimage"));
	}

	[Fact]
	public void ARivalCountsItsLapsAndStopsOnlyAfterItsLast ()
	{
		// A rival's first pass through checkpoints 1 to 3 raises opponentLap to 2 while its engine
		// keeps running. The second pass, its last lap, sets maxspeed to 0, brake input to full
		// and turns the engine off.
		var printed = Game.Open ("Level1", "enter Rival1 startcollider", "enter Rival1 1", "enter Rival1 2", "enter Rival1 3");
		var rival = Host.Named ("Rival1");
		var car = rival.GetComponent<RCCCarControllerV2> ();
		Assert.DoesNotContain ("Error", printed);
		Assert.Equal (2, rival.GetComponent<OpponentScript> ().opponentLap);
		Assert.True (car.engineRunning);
		Game.Run ("enter Rival1 1", "enter Rival1 2", "enter Rival1 3");
		Assert.Equal (0, car.maxspeed);
		Assert.Equal (1, car.brakeInput);
		Assert.False (car.engineRunning);
	}

	[Fact]
	public void PositionFollowsThePlayerAgainstEachRivalWithinOneToFour ()
	{
		// A rival at the same checkpoint as the player counts as ahead. With the player at
		// checkpoint 1 the position stays 4/4, at 2 it becomes 1/4, and Rival1 catching up to 3
		// makes it 2/4.
		Game.Open ("Level1", "enter Rival1 1", "enter Rival2 1", "enter Rival3 1");
		Assert.Equal ("4/4", Game.Text ("position"));
		Game.Run ("enter Player 1");
		Assert.Equal ("4/4", Game.Text ("position"));
		Game.Run ("enter Player 2");
		Assert.Equal ("1/4", Game.Text ("position"));
		Game.Run ("enter Player 3");
		Assert.Equal ("1/4", Game.Text ("position"));
		Game.Run ("enter Rival1 2", "enter Rival1 3");
		Assert.Equal ("2/4", Game.Text ("position"));
	}

	/// <summary>
	/// The rows show the place each level accepts: fourth place clears Level2 and Practice, third
	/// clears Level4, second clears Level6 and first clears Level8. One place lower fails Level3,
	/// Level5 and Level7.
	/// </summary>
	[Theory]
	[InlineData (1, "Level8", true)]
	[InlineData (2, "Level6", true)]
	[InlineData (2, "Level7", false)]
	[InlineData (3, "Level4", true)]
	[InlineData (3, "Level5", false)]
	[InlineData (4, "Level2", true)]
	[InlineData (4, "Level3", false)]
	[InlineData (4, "Practice", true)]
	public void RaceEndClearsOrFailsByPlaceAndLevelAndStopsTheRace (int place, string level, bool clears)
	{
		Game.Open (level, "enter Rival1 1", "enter Rival2 1", "enter Rival3 1");
		// Rivals 1 to place−1 move on to checkpoint 2 and the player then reaches 2 as well, so
		// those ties leave place−1 rivals ahead. For place 3, Rival1 and Rival2 move on, which
		// gives 3/4.
		for (int i = 1; i < place; i++)
			Game.Run ("enter Rival" + i + " 2");
		Game.Run ("enter Player 1", "enter Player 2", "click RaceManager RaceEnd");
		Assert.Equal (place + "/4", Game.Text ("position"));
		Assert.Equal (clears, Game.Active ("levelclearpanel"));
		Assert.Equal (!clears, Game.Active ("levelfailedpanel"));
		Assert.False (Game.Active ("GameplayCanvas"));
		// Either outcome hides the gameplay canvas and sets both the volume and the time scale to
		// 0.
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void AClearSavesTheLevelAndRaisesCompletedWithoutLoweringIt ()
	{
		Game.Open ("Level2", "click RaceManager RaceEnd");
		// Clearing Level2 saves LevelCleared as 2 and raises completed to 7. A later clear of
		// Level1 saves LevelCleared as 1 but leaves completed at 7.
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelCleared"));
		Assert.Equal (7, PlayerPrefs.GetInt ("completed"));
		Application.LoadLevel ("Level1");
		Game.Run ("wait 0.5", "click RaceManager RaceEnd");
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelCleared"));
		Assert.Equal (7, PlayerPrefs.GetInt ("completed"));
	}

	[Fact]
	public void EscapePausesWithAnAdAndResumesOnceTheObjectiveIsClosed ()
	{
		// Escape does nothing while the objective panel is open. After okbtn closes it and frees
		// the rivals' rigidbody constraints, Escape shows an ad and the pause panel and sets the
		// time scale to 0, and a second Escape resumes at 1.
		Game.Open ("Level1", "key Escape");
		Assert.False (Game.Active ("levelpaused"));
		Game.Run ("click RaceManager okbtn");
		Assert.False (Game.Active ("objectvePnl"));
		Assert.Equal (RigidbodyConstraints.None, Host.Named ("Rival3").GetComponent<Rigidbody> ().constraints);
		Assert.Contains ("Java: ad 0 shown", Game.Run ("key Escape"));
		Assert.True (Game.Active ("levelpaused"));
		Assert.Equal (0, Time.timeScale);
		Game.Run ("key Escape");
		Assert.False (Game.Active ("levelpaused"));
		Assert.True (Game.Active ("GameplayCanvas"));
		Assert.Equal (1, Time.timeScale);
	}

	[Theory]
	[InlineData ("Level2")]
	[InlineData ("Level3")]
	public void EscapeIsIgnoredOverTheClearOrFailPanel (string level)
	{
		// Escape after RaceEnd leaves the pause panel hidden while either result panel is showing.
		Game.Open (level, "click RaceManager okbtn", "click RaceManager RaceEnd", "key Escape");
		Assert.False (Game.Active ("levelpaused"));
	}

	[Theory]
	[InlineData ("home", "Mainmenu")]
	[InlineData ("home1", "levelselection")]
	[InlineData ("NextBtn", "levelselection")]
	public void ResultButtonsLoadTheirScene (string button, string scene)
	{
		// home loads the menu, and home1 and NextBtn both load level selection.
		Game.Open ("Level4", "click RaceManager RaceEnd", "click RaceManager " + button);
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact]
	public void RestartLoadsTheSameLevelAfreshAndNextOpensTheLevelPanel ()
	{
		// restart reloads Level4 with the objective panel shown again. next opens level selection
		// on its level panel rather than the mode panel.
		Game.Open ("Level4", "click RaceManager okbtn", "click RaceManager restart");
		Assert.Equal ("Level4", Application.loadedLevelName);
		Assert.True (Game.Active ("objectvePnl"));
		Game.Run ("click RaceManager next");
		Assert.True (Game.Active ("LevelSelectionPanel"));
		Assert.False (Game.Active ("ModelSelectionPanel"));
	}

	[Fact]
	public void RespawnPutsTheCarAboveTheNearestSpawnPointWithItsAngles ()
	{
		// From (90, 0, 40) the car respawns at (100, 1, 50) with a y angle of 180, and from (10,
		// 0, 0) it respawns at (0, 1, 0) with 90, so the nearest spawn point decides where it
		// goes.
		Game.Open ("Level1", "move Player 90 0 40", "click Playerrespawn Respawn");
		var car = Host.Named ("Player").transform;
		Assert.Equal ("(100.0, 1.0, 50.0)", car.position.ToString ());
		Assert.Equal (180, car.eulerAngles.y);
		Game.Run ("move Player 10 0 0", "click Playerrespawn Respawn");
		Assert.Equal ("(0.0, 1.0, 0.0)", car.position.ToString ());
		Assert.Equal (90, car.eulerAngles.y);
		// With spawn2 as the only point, respawn goes there even though the car sits at the other
		// point.
		Host.Named ("Playerrespawn").GetComponent<Playerrespawn> ().spawnPoints = new [] { Host.Named ("spawn2").transform };
		Game.Run ("click Playerrespawn Respawn");
		Assert.Equal ("(100.0, 1.0, 50.0)", car.position.ToString ());
	}
}
