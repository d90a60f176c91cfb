using UnityEngine;
using Xunit;

public class AchievmentGotMenuTest : GameTest {
	[Fact]
	public void TakeClosesThePopUpAndTheNextQueuedOneGrowsIn() {
		int ends = 0;
		MenusController.AddQueuedMenu(delegate { new AchievmentGotMenu("FirstWin", () => ends++); });
		MenusController.AddQueuedMenu(delegate { new AchievmentGotMenu("LongWord", () => ends++); });
		Engine.Run(0.6f);
		Assert.Equal(new[] { "Achievement got!", "Win your first level", "Reward", "50", "Take" }, Texts());
		Assert.Equal(0.7f, Picture("Textures/Black").material.color.a, 3);

		Assert.Contains("sound Sounds/Click", Printed(() => Tap(540, 502)));
		Assert.Equal(1, ends);
		Engine.Run(1.2f);
		Assert.Equal(new[] { "Achievement got!", "Make a word of seven letters", "Reward", "100", "Take" }, Texts());
		Assert.Equal(6, Picture("Textures/Interface/Button").transform.localScale.x, 3);

		Tap(540, 502);
		Engine.Run(0.6f);
		Assert.Equal(2, ends);
	}
}
