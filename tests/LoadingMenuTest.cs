/*
 * Checks the loading pop-up fades in its dimmer, grows and turns its icon, and stays up until its
 * checker returns true.
 */
using UnityEngine;
using Xunit;

public class LoadingMenuTest : GameTest {
	[Fact]
	public void FadesInSpinsAndGoesOnceTheCheckerIsTrue() {
		bool isLoaded = false;
		new LoadingMenu(() => isLoaded);
		Engine.Run(0.5f);
		Assert.Equal(1, Picture("Textures/Black").material.color.a, 3);
		Renderer icon = Picture("Textures/Interface/Loading");
		Assert.Equal(4, icon.transform.localScale.x, 3);
		Assert.Equal(25, icon.transform.rotation.eulerAngles.y, 3);

		Engine.Run(1);
		Assert.NotNull(LoadingMenu.instance);
		// Only now may the menu close.
		isLoaded = true;
		Engine.Run(0.6f);
		Assert.Null(LoadingMenu.instance);
	}
}
