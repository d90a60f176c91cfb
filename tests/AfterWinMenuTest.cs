/*
 * Tests the won-level results pop-up: Close shows it over WinMenu's dimmer, taps one pixel twice,
 * checks the dimmer is gone and a new board replaced the old, and returns what was printed.
 */
using UnityEngine;
using Xunit;

public class AfterWinMenuTest : GameTest {
	int ends;

	/// <summary>
	/// Shows the results of a won level, taps twice at the pixel given and returns what that printed.
	/// </summary>
	string Close(int level, float x, float y) {
		Settings.level = level;
		new WinMenu();
		new AfterWinMenu(level, 3, 1350, 17, "QUARTZ", () => ends++);
		Engine.Run(0.6f);
		Assert.Contains("Level " + (level + 1), Texts());
		WordsController board = WordsController.instance;
		string printed = Printed(() => { Tap(x, y); Tap(x, y); });
		Assert.Null(WinMenu.instance);
		Assert.NotNull(WordsController.instance);
		Assert.NotSame(board, WordsController.instance);
		Engine.Run(0.6f);
		return printed;
	}

	[Fact]
	public void NextOnALevelOfTheListShowsAnAdThenTheNextLevel() {
		// Level 2 is in Settings.levelsToShowAds, so Next shows the ad before moving to level 3.
		Assert.Contains("ad shown", Close(2, 540, 275));
		Assert.Equal(3, Settings.level);
		Assert.Equal(0, ends);
	}

	[Fact]
	public void NextOffTheListShowsNoAd() {
		Assert.DoesNotContain("ad shown", Close(3, 540, 275));
		Assert.Equal(4, Settings.level);
	}

	[Fact]
	public void ReplayKeepsTheLevelAndOnlyBackCallsOnEnd() {
		Close(0, 279, 541);
		Assert.Equal(0, Settings.level);
		Assert.Equal(0, ends);
		// At pixel 801 is Back, which keeps level 1 and calls onEnd once.
		Close(1, 801, 541);
		Assert.Equal(1, Settings.level);
		Assert.Equal(1, ends);
	}
}
