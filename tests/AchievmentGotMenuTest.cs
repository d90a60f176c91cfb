using System.Linq;
using UnityEngine;
using Xunit;

public class AchievmentGotMenuTest : GameTest {
	// Under a layer offset the Take label stays in front of its button.
	[Theory]
	[InlineData(0f)]
	[InlineData(1f)]
	public void TakeClosesThePopUpAndTheNextQueuedOneGrowsIn(float deltaLayer) {
		int ends = 0;
		MenusController.AddQueuedMenu(delegate { new AchievmentGotMenu("FirstWin", () => ends++, deltaLayer); });
		MenusController.AddQueuedMenu(delegate { new AchievmentGotMenu("LongWord", () => ends++, deltaLayer); });
		Engine.Run(0.6f);
		Assert.Equal(new[] { "Achievement got!", "Win your first level", "Reward", "50", "Take" }, Texts());
		Assert.Equal(0.7f, Picture("Textures/Black").material.color.a, 3);
		Assert.True(Object.FindObjectsOfType<TextMesh>().Single(t => t.text == "Take").transform.position.z > Picture("Textures/Interface/Button").transform.position.z);

		Assert.Contains("sound Sounds/Click", Printed(() => Tap(540, 502)));
		// A second tap on the shrinking button does not close it again.
		Tap(540, 540);
		Assert.Equal(1, ends);
		Engine.Run(1.2f);
		Assert.Equal(new[] { "Achievement got!", "Make a word of seven letters", "Reward", "100", "Take" }, Texts());
		Assert.Equal(6, Picture("Textures/Interface/Button").transform.localScale.x, 3);

		Tap(540, 502);
		Engine.Run(0.6f);
		Assert.Equal(2, ends);
	}
}
