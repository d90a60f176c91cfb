/*
 * Shows a credits window over a fading dimmer, with a header text, a block of music credits and a
 * back button. It animates open and closed around the camera position. The constructor also
 * creates a read-only SlideController, builds the elements, records their full sizes and positions
 * and registers a fixed-update callback that grows a shared scale factor. Back calls Destroy,
 * which clears the static instance, disables touches and runs the end callback. It then shrinks
 * the elements and finally destroys them together with the dimmer.
 */
using System.Collections.Generic;
using UnityEngine;

public class AuthorsMenu {
	public static AuthorsMenu instance;

	List<GUIObject> objects;
	List<Vector2> sizes, positions;
	Actions.VoidVoid onEnd;

	GUIObject black;

	float allSize;

	public AuthorsMenu(Actions.VoidVoid _onEnd = null, float deltaLayer = 0, bool isShort = false) {
		AudioController.instance.CreateAudio("Window");
		objects = new List<GUIObject>();
		sizes = new List<Vector2>();
		positions = new List<Vector2>();
		instance = this;
		onEnd = _onEnd;

		new SlideController(0, 0, SlideController.Mode.ReadOnly, 3);

		// Kept out of objects, so Scale never moves or resizes it; only its alpha changes.
		black = new GUIImageAlpha("Textures/Black", -1.1f - deltaLayer, new Vector2(0, 0), new Vector2(CameraController.widthInMeters, CameraController.heightInMeters), true, false);
		black.color = new Color(1, 1, 1, 0);
		black.isClickable = true;

		objects.Add(new GUIImage("Textures/Interface/Options/Window", -1f - deltaLayer, new Vector2(0, 0), new Vector2(-1, -1), true));


		GUIText backText = new GUIText("Back", -0.4f - deltaLayer, new Vector2(0, -10.77f), new Vector2(0.2f, 0.2f), GUIText.FontName.Font5, false, TextAnchor.MiddleCenter, true);
		objects.Add(backText);

		GUIButton back = new GUIButton("Textures/Interface/Button", -0.7f - deltaLayer, new Vector2(0, -10.77f), new Vector2(-1, -1), true, null, null, null, null);
		back.OnButtonDown = delegate {
			backText.positionInMeters += new Vector2(0, 0.3f);
			back.textureName = "Textures/Interface/ButtonPushed";
		};
		back.OnButtonUp = delegate {
			// The label's full-size spot is rebuilt here, including the camera offset that Scale
			// adds, rather than undoing the 0.3 rise.
			backText.positionInMeters = new Vector2(0, -10.77f) + CameraController.cameraPosition;
			back.textureName = "Textures/Interface/Button";
		};
		back.OnClick = delegate {
			AudioController.instance.CreateAudio("Click");

			Destroy();
		};

		objects.Add(back);


		objects.Add(new GUIText(Settings.GetText("AuthorsTextTop"), -0.7f - deltaLayer, new Vector2(-7.34f, 9.37f), new Vector2(0.2f, 0.2f), GUIText.FontName.Font5, false, TextAnchor.UpperLeft, false));

		string text = "Thaxted (Holst) Kevin MacLeod\n" +
						"(incompetech.com)\n\n" +
						"Virtutes Instrumenti\n" +
						"Kevin MacLeod\n" +
						"(incompetech.com)\n\n" +
						"Pippin the Hunchback\n" +
						"Kevin MacLeod\n" +
						"(incompetech.com)\n";
		// Created with an empty string; its TextMesh is then given the font loaded from
		// Fonts/TextFontEn and the credits string directly.
		GUIText authorsText = new GUIText(string.Empty, -0.7f - deltaLayer, new Vector2(-7.34f, 5.78f), new Vector2(0.16f, 0.14f), GUIText.FontName.Font5, false, TextAnchor.UpperLeft, false);
		authorsText.gameObject.GetComponent<TextMesh>().font = ResourcesController.Load("Fonts/TextFontEn") as Font;
		authorsText.gameObject.GetComponent<TextMesh>().text = text;

		objects.Add(authorsText);

		// Index-aligned with objects for Scale; the dimmer is not included.
		foreach (GUIObject o in objects) {
			sizes.Add(o.sizeInMeters);
			positions.Add(o.positionInMeters);
		}

		allSize = 0;
		bool isScaled = false;
		Scale(0);

		UpdateController.AddFixedUpdatable("AuthorsMenu", delegate (float f) {
			// With f = 0.02, allSize gains 0.04 per tick, so the window reaches full size and the
			// dimmer reaches 0.7 after 25 ticks.
			allSize += f * 2; //скорость анимации 0.5
			if (!isScaled) {
				if (allSize > 1) {
					allSize = 1;
					isScaled = true;
				}
				Scale(allSize);
			}

			// The dimmer fades to 0.7 while the window grows to full size in 0.5 s.
			black.color = new Color(1, 1, 1, Mathf.Min(allSize * 0.7f, 0.7f));
		});
	}

	void Scale(float allSizes) {
		for (int i = 0; i < objects.Count; i++) {
			objects[i].sizeInMeters = sizes[i] * allSizes;
			objects[i].positionInMeters = positions[i] * allSizes + CameraController.cameraPosition;
		}
	}

	public void Destroy() {
		// allSize keeps rising after the window is fully open, so it is clamped before the shrink;
		// otherwise Scale would enlarge the window past full size.
		allSize = Mathf.Min(allSize, 1);
		Scale(allSize);
		instance = null;
		// The closing menu takes no more touches, so a second tap while it shrinks cannot close it again.
		foreach (GUIObject o in objects)
			o.isClickable = false;
		if (onEnd != null)
			onEnd();
		UpdateController.RemoveFixedUpdatable("AuthorsMenu");

		UpdateController.AddFixedUpdatable("AuthorsMenuDestroying", delegate (float f) {
			// allSize starts at 1 or below, so the dimmer's alpha falls from at most 0.7 as the
			// window shrinks. At zero, the elements and the dimmer are destroyed and the callback
			// removes itself.
			allSize -= f * 2f;
			if (allSize <= 0) {
				foreach (GUIObject o in objects)
					o.Destroy();
				black.Destroy();

				UpdateController.RemoveFixedUpdatable("AuthorsMenuDestroying");
				return;
			}
			Scale(allSize);

			black.color = new Color(1, 1, 1, allSize * 0.7f);
		});
	}
}
