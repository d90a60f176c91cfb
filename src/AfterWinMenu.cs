/*
 * Shows the level-complete window with the level number, earned stars, score, move count, best
 * word and three buttons. It animates open around the camera position and closes again. The
 * constructor builds the elements, records their full sizes and positions, collapses them and
 * registers a fixed-update callback that grows a shared scale factor to 1. Each button ends in
 * Destroy, which closes the WinMenu instance, creates a WordsController, clears the static
 * instance and disables touches. It then optionally runs the end callback and swaps in a shrinking
 * callback that destroys the elements at zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class AfterWinMenu {
	public static AfterWinMenu instance;

	List<GUIObject> objects;
	List<Vector2> sizes, positions;
	Actions.VoidVoid onEnd;

	float allSize;

	public AfterWinMenu(int level, int stars, int score, int moves, string bestWord, Actions.VoidVoid _onEnd = null, float deltaLayer = 0) {
		AudioController.instance.CreateAudio("Window");
		objects = new List<GUIObject>();
		sizes = new List<Vector2>();
		positions = new List<Vector2>();
		instance = this;
		onEnd = _onEnd;

		// level is zero-based here, so level 0 is displayed as 1.
		objects.Add(new GUIText(Settings.GetText("Level") + " " + (level + 1), -0.5f - deltaLayer, new Vector2(0, 13.05f), new Vector2(0.3f, 0.3f), GUIText.FontName.Font5, false, TextAnchor.MiddleCenter, false));
		objects.Add(new GUIImage("Textures/Interface/AfterWinMenu/Window", -1f - deltaLayer, new Vector2(0, 0), new Vector2(-1, -1), true));

		// Stars are added only for the count earned, so objects and the sizes captured from it
		// differ in length from level to level; 3 or more shows all three.
		if(stars > 0) {
			GUIImage star1 = new GUIImage("Textures/Interface/AfterWinMenu/Star", -0.9f - deltaLayer, new Vector2(-4.675f, 6.28f), new Vector2(-1, -1), false);
			star1.gameObject.transform.rotation = Quaternion.Euler(90, 333.22f, 0);
			objects.Add(star1);
		}

		if(stars > 1) {
			GUIImage star2 = new GUIImage("Textures/Interface/AfterWinMenu/Star", -0.9f - deltaLayer, new Vector2(0, 7.87f), new Vector2(-1, -1), false);
			objects.Add(star2);
		}

		if (stars > 2) {
			GUIImage star3 = new GUIImage("Textures/Interface/AfterWinMenu/Star", -0.9f - deltaLayer, new Vector2(4.7f, 6.28f), new Vector2(-1, -1), false);
			star3.gameObject.transform.rotation = Quaternion.Euler(90, 26.61f, 0);
			objects.Add(star3);
		}

		objects.Add(new GUIText(score.ToString(), -0.5f - deltaLayer, new Vector2(0, 2.38f), new Vector2(0.3f, 0.3f), GUIText.FontName.Font5, false, TextAnchor.MiddleCenter, false));

		objects.Add(new GUIText(Settings.GetText("Moves") + ": " + moves, -0.5f - deltaLayer, new Vector2(-7.32f, 0.27f), new Vector2(0.2f, 0.2f), GUIText.FontName.Font5, false, TextAnchor.UpperLeft, false));

		objects.Add(new GUIText(Settings.GetText("BestWord") + ": " + bestWord, -0.5f - deltaLayer, new Vector2(-7.32f, -1.75f), new Vector2(0.2f, 0.2f), GUIText.FontName.Font5, false, TextAnchor.UpperLeft, false));

		GUIButton back = new GUIButton("Textures/Interface/AfterWinMenu/Back", -0.7f - deltaLayer, new Vector2(4.08f, -6.55f), new Vector2(-1, -1), true, null, null, null, null);
		back.OnButtonDown = delegate {
			back.textureName = "Textures/Interface/AfterWinMenu/BackPushed";
		};
		back.OnButtonUp = delegate {
			back.textureName = "Textures/Interface/AfterWinMenu/Back";
		};
		// Back is the only button that runs the end callback, because Destroy defaults useOnEnd to
		// true.
		back.OnClick = delegate {
			AudioController.instance.CreateAudio("Click");

			Destroy();
		};

		GUIButton next = new GUIButton("Textures/Interface/AfterWinMenu/Next", -0.7f - deltaLayer, new Vector2(0, -10.71f), new Vector2(-1, -1), true, null, null, null, null);
		next.OnButtonDown = delegate {
			next.textureName = "Textures/Interface/AfterWinMenu/NextPushed";
		};
		next.OnButtonUp = delegate {
			next.textureName = "Textures/Interface/AfterWinMenu/Next";
		};
		next.OnClick = delegate {
			AudioController.instance.CreateAudio("Click");

			// On levels listed in Settings.levelsToShowAds, closing and advancing wait for the
			// ad's callback; on other levels they run at once. Both paths call Destroy(false),
			// which skips the end callback.
			if (Settings.levelsToShowAds.Contains(Settings.level)) {
				AdsController.instance.Show(delegate {
					Destroy(false);
					Settings.nextLevel();
				});
			} else {
				Destroy(false);
				Settings.nextLevel();
			}
		};

		GUIButton replay = new GUIButton("Textures/Interface/AfterWinMenu/Replay", -0.7f - deltaLayer, new Vector2(-4.08f, -6.55f), new Vector2(-1, -1), true, null, null, null, null);
		replay.OnButtonDown = delegate {
			replay.textureName = "Textures/Interface/AfterWinMenu/ReplayPushed";
		};
		replay.OnButtonUp = delegate {
			replay.textureName = "Textures/Interface/AfterWinMenu/Replay";
		};
		replay.OnClick = delegate {
			AudioController.instance.CreateAudio("Click");

			// Replay also closes without the end callback, then has Settings restart the level.
			Destroy(false);
			Settings.replayLevel();
		};

		objects.Add(back);
		objects.Add(next);
		objects.Add(replay);

		// Recorded only after the optional stars are in objects, so the three lists stay
		// index-aligned whatever the star count.
		foreach(GUIObject o in objects) {
			sizes.Add(o.sizeInMeters);
			positions.Add(o.positionInMeters);
		}

		allSize = 0;
		bool isScaled = false;
		Scale(0);

		// Grows allSize by 2f per tick. Once it passes 1, the elements are pinned at full size and
		// isScaled stops further Scale calls, though allSize itself keeps increasing.
		UpdateController.AddFixedUpdatable("AfterWinMenu", delegate (float f) {
			allSize += f * 2; //скорость анимации 0.5
			if (!isScaled) {
				if (allSize > 1) {
					allSize = 1;
					isScaled = true;
				}
				Scale(allSize);
			}
		});
	}

	void Scale(float allSizes) {
		for (int i = 0; i < objects.Count; i++) {
			objects[i].sizeInMeters = sizes[i] * allSizes;
			// Each recorded offset is scaled, then shifted by the current camera position, so the
			// window grows out of the camera position wherever the camera is.
			objects[i].positionInMeters = positions[i] * allSizes + CameraController.cameraPosition;
		}
	}

	public void Destroy(bool useOnEnd = true) {
		// Every close path, with or without the end callback, first destroys the WinMenu instance
		// and creates a new WordsController before this window animates away.
		WinMenu.instance.Destroy();
		new WordsController(true);

		// Clamped because the opening callback lets allSize climb past 1; otherwise the first
		// shrink ticks would scale the elements above full size.
		allSize = Mathf.Min(allSize, 1);
		Scale(allSize);
		instance = null;
		// The closing menu takes no more touches, so a second tap while it shrinks cannot close it again.
		foreach (GUIObject o in objects)
			o.isClickable = false;

		// onEnd runs right away, before the shrink animation starts, not after it finishes.
		if (onEnd != null && useOnEnd)
			onEnd();
		UpdateController.RemoveFixedUpdatable("AfterWinMenu");

		UpdateController.AddFixedUpdatable("AfterWinMenuDestroying", delegate (float f) {
			allSize -= f * 2f;
			// At zero, every element is destroyed and the callback removes itself. This menu has
			// no dimmer to fade.
			if (allSize <= 0) {
				foreach (GUIObject o in objects)
					o.Destroy();

				UpdateController.RemoveFixedUpdatable("AfterWinMenuDestroying");
				return;
			}
			Scale(allSize);
		});
	}
}
