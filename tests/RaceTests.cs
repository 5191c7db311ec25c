using UnityEngine;
using Xunit;

public class RaceTests
{
	[Fact]
	public void RaceManagerShowsTheFinishImageAfter30SecondsAnd150InLevel5 ()
	{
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
		var printed = Game.Open ("Level1", "enter Player 1", "enter Player 2", "enter Player 3", "wait 4.5");
		Assert.DoesNotContain ("couldn't be called", printed);
		Assert.False (Game.Active ("finishimg"));
		Game.Run ("wait 0.5");
		Assert.True (Game.Active ("finishimg"));
	}
}
