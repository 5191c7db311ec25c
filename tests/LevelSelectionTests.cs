using UnityEngine;
using Xunit;

public class LevelSelectionTests
{
	[Fact]
	public void NextLoadsTheLoadingSceneWhichShowsAnAdAt2SecondsAndThePickedLevelAt4 ()
	{
		Game.Open ("levelselection", "click levelSelection next");
		Assert.Equal ("loadingScene", Application.loadedLevelName);
		Assert.DoesNotContain ("Java: ad 0", Game.Run ("wait 1.5"));
		Assert.Contains ("Java: ad 0 shown", Game.Run ("wait 0.5"));
		Game.Run ("wait 1.5");
		Assert.Equal ("loadingScene", Application.loadedLevelName);
		Game.Run ("wait 0.5");
		Assert.Equal ("Level1", Application.loadedLevelName);
	}

	[Fact]
	public void PracticeModeLoadsItsLoadingSceneWhichShowsAnAdAt2SecondsAndPracticeAt4 ()
	{
		Game.Open ("levelselection", "click levelSelection practicemode");
		Assert.Equal ("practiceModLodingScene", Application.loadedLevelName);
		Assert.DoesNotContain ("Java: ad 0", Game.Run ("wait 1.5"));
		Assert.Contains ("Java: ad 0 shown", Game.Run ("wait 0.5"));
		Game.Run ("wait 2");
		Assert.Equal ("Practice", Application.loadedLevelName);
	}
}
