/*
 * Checks the rules the menus rest on: the front part takes a touch, OnClick needs the touch to go
 * up on the button, fixed updatables may change mid-pass, and when timers fire.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RulesTest : GameTest {
	List<string> log = new List<string>();

	GUIButton Button(string name, float layer) {
		GUIButton button = new GUIButton("Textures/Interface/Button", layer, new Vector2(0, 0), new Vector2(-1, -1), true, null, null, null, null);
		button.OnButtonDown = delegate { log.Add(name + " down"); };
		button.OnButtonUp = delegate { log.Add(name + " up"); };
		button.OnClick = delegate { log.Add(name + " click"); };
		return button;
	}

	[Fact]
	public void ThePartInFrontTakesTheTouch() {
		// Pixel (540, 960) maps to meters (0, 0), both buttons' centre; z -0.5 beats -0.7.
		GUIButton front = Button("front", -0.5f), back = Button("back", -0.7f);
		Tap(540, 960);
		Assert.Equal(new[] { "front down", "front up", "front click" }, log);

		// A clickable dimmer in front swallows the touch aimed at the buttons behind it.
		GUIImageAlpha dimmer = new GUIImageAlpha("Textures/Black", -0.2f, new Vector2(0, 0), new Vector2(CameraController.widthInMeters, CameraController.heightInMeters), true, false);
		dimmer.isClickable = true;
		log.Clear();
		Tap(540, 960);
		Assert.Empty(log);

		dimmer.Destroy();
		front.Destroy();
		back.Destroy();
	}

	[Fact]
	public void OnClickOnlyWhenTheTouchGoesUpOnTheButton() {
		GUIButton button = Button("button", -0.5f);
		Engine.Touch(540, 960, true);
		// Up away from the button: OnButtonUp still fires, OnClick does not.
		Engine.Touch(100, 1800, false);
		Assert.Equal(new[] { "button down", "button up" }, log);
		button.Destroy();
	}

	[Fact]
	public void FixedUpdatablesMayBeAddedAndRemovedDuringThePass() {
		UpdateController.AddFixedUpdatable("first", delegate { log.Add("replaced"); });
		UpdateController.AddFixedUpdatable("first", delegate {
			log.Add("first");
			UpdateController.RemoveFixedUpdatable("first");
			UpdateController.AddFixedUpdatable("second", delegate {
				log.Add("second");
				UpdateController.RemoveFixedUpdatable("second");
			});
		});
		// The second add replaced the first delegate; second, added mid-pass, is not in that
		// pass's copied keys and runs on the next step.
		Engine.Run(0.1f);
		Assert.Equal(new[] { "first", "second" }, log);
	}

	[Fact]
	public void TimerCallsOnceLaterAndNeverInsideItsCaller() {
		UpdateController.AddFixedUpdatable("caller", delegate {
			UpdateController.RemoveFixedUpdatable("caller");
			UpdateController.Timer(0, delegate { log.Add("now"); });
			log.Add("caller");
		});
		UpdateController.Timer(0.5f, delegate { log.Add("later"); });
		Engine.Run(0.02f);
		// The zero timer set during FixedUpdate fires in the same step's Update, after its caller
		// has returned.
		Assert.Equal(new[] { "caller", "now" }, log);
		// 23 steps or 0.46 s in, the 0.5 s timer is not yet due.
		Engine.Run(0.44f);
		Assert.DoesNotContain("later", log);
		Engine.Run(1);
		Assert.Equal(new[] { "caller", "now", "later" }, log);
	}

	[Fact]
	public void AnImageTakesItsTexturesSizeAndAMissingResourceIsNull() {
		GUIImage window = new GUIImage("Textures/Interface/AfterWinMenu/Window", -1, new Vector2(0, 0), new Vector2(-1, -1), true);
		// Sizes are pixels times 30/1920 m, so 16 by 20 m means a 1024 by 1280 texture.
		Assert.Equal(16, window.sizeInMeters.x, 3);
		Assert.Equal(20, window.sizeInMeters.y, 3);
		window.Destroy();
		Assert.Null(ResourcesController.Load("Textures/Interface/Missing"));
	}
}
