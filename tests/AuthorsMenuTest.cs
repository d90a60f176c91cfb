using System.Linq;
using UnityEngine;
using Xunit;

public class AuthorsMenuTest : GameTest {
	// Under a layer offset the dimmer stays behind the window and Back still takes the touch.
	[Theory]
	[InlineData(0f)]
	[InlineData(0.5f)]
	public void CreditsShowInTheirFontAndBackCloses(float deltaLayer) {
		int ends = 0;
		new AuthorsMenu(() => ends++, deltaLayer);
		Engine.Run(0.6f);
		Assert.Contains("Music", Texts());
		TextMesh credits = Object.FindObjectsOfType<TextMesh>().Single(t => t.text.StartsWith("Thaxted (Holst) Kevin MacLeod\n"));
		Assert.Equal("Fonts/TextFontEn", credits.font.name);

		Engine.Touch(540, 271, true);
		Assert.NotNull(Picture("Textures/Interface/ButtonPushed"));
		Assert.Contains("sound Sounds/Click", Printed(() => Engine.Touch(540, 271, false)));
		// A second tap on the shrinking button does not close it again.
		Tap(540, 320);
		Assert.Equal(1, ends);
		Engine.Run(0.6f);
	}
}
