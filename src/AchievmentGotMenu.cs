/*
 * Shows a popup for an earned achievement, with its description and reward, and animates it open
 * and closed. The constructor builds the elements, records each one's full size and position,
 * collapses them with Scale(0) and registers a fixed-update callback. That callback grows a shared
 * scale factor, fades in a separate dimmer and spins the light. The button calls Destroy, which
 * clears the static instance, dequeues the menu and runs the end callback. It then swaps the
 * growing callback for a shrinking one that destroys every element once the factor reaches zero.
 */
using System.Collections.Generic;
using UnityEngine;

public class AchievmentGotMenu {
	public static AchievmentGotMenu instance;

	List<GUIObject> objects;
	List<Vector2> sizes, positions;
	Actions.VoidVoid onEnd;

	/// <summary>
	/// Kept out of objects, so Scale never resizes or moves it; the update callbacks set its alpha,
	/// and the shrink loop destroys it separately.
	/// </summary>
	GUIObject black;

	/// <summary>
	/// Shared scale factor, where 0 is collapsed and 1 is full size. The opening callback keeps
	/// adding to it after 1, so it can exceed 1 until Destroy clamps it.
	/// </summary>
	float allSize;

	public AchievmentGotMenu(string achievment, Actions.VoidVoid _onEnd = null, float deltaLayer = 0) {
		objects = new List<GUIObject>();
		sizes = new List<Vector2>();
		positions = new List<Vector2>();
		onEnd = _onEnd;
		instance = this;

		black = new GUIImageAlpha("Textures/Black", -1.2f + deltaLayer, new Vector2(0, 0), new Vector2(CameraController.widthInMeters, CameraController.heightInMeters), true, false);
		black.color = new Color(1, 1, 1, 0);
		black.isClickable = true;

		GUIImage light = new GUIImage("Textures/Interface/Light", -1.1f + deltaLayer, new Vector2(0, 0), new Vector2(Mathf.Max(CameraController.widthInMeters, CameraController.heightInMeters), Mathf.Max(CameraController.widthInMeters, CameraController.heightInMeters)), true);
		objects.Add(light);

		objects.Add(new GUIImage("Textures/Interface/AchievmentMenu/Background", -1f + deltaLayer, new Vector2(0, 0), new Vector2(-1, -1), true));

		objects.Add(new GUIText(Settings.GetText("AchievmentGot"), -0.2f + deltaLayer, new Vector2(0, 9.1f), new Vector2(0.17f, 0.17f), GUIText.FontName.Font5, true, TextAnchor.MiddleCenter, false));

		objects.Add(new GUIText(AchievmentController.GetAchievmentDescription(achievment), -0.2f + deltaLayer, new Vector2(0, 4.5f), new Vector2(0.2f, 0.2f), GUIText.FontName.Font5, true, TextAnchor.MiddleCenter, false));

		objects.Add(new GUIText(Settings.GetText("Reward"), -0.2f + deltaLayer, new Vector2(0, 0.9f), new Vector2(0.2f, 0.2f), GUIText.FontName.Font5, true, TextAnchor.MiddleCenter, false));

		objects.Add(new GUIText(AchievmentController.GetReward(achievment).ToString(), -0.2f + deltaLayer, new Vector2(0, -2.1f), new Vector2(0.2f, 0.2f), GUIText.FontName.Font6, true, TextAnchor.MiddleCenter, false));

		GUIText takeText = new GUIText(Settings.GetText("Take"), -0.1f + deltaLayer, new Vector2(0, -7.1f), new Vector2(0.35f, 0.35f), GUIText.FontName.Font5, false, TextAnchor.MiddleCenter, false);
		objects.Add(takeText);

		GUIButton take = new GUIButton("Textures/Interface/Button", -0.2f + deltaLayer, new Vector2(0, -7.15f), new Vector2(-1, -1), true, null, null, null, null);
		take.OnButtonDown = delegate {
			// The label rises 0.3 with the pressed art. The release handler sets its fixed start
			// point back instead of subtracting, so presses cannot make it drift.
			takeText.positionInMeters += new Vector2(0, 0.3f);
			take.texture = ResourcesController.Load("Textures/Interface/ButtonPushed") as Texture;
		};
		take.OnButtonUp = delegate {
			takeText.positionInMeters = new Vector2(0, -7.1f);
			take.texture = ResourcesController.Load("Textures/Interface/Button") as Texture;
		};
		take.OnClick = delegate {
			AudioController.instance.CreateAudio("Click");

			Destroy();
		};
		objects.Add(take);


		// Each element's full size and position, kept index-aligned with objects. Scale indexes
		// all three lists together, so an element added after this loop would have no entry.
		foreach(GUIObject o in objects) {
			sizes.Add(o.sizeInMeters);
			positions.Add(o.positionInMeters);
		}

		allSize = 0;
		bool isScaled = false;
		// Collapses every element to zero size at the origin before the first tick, so the popup
		// grows out of the centre.
		Scale(0);

		// Destroy removes this callback by the same key string, so the two spellings must match.
		UpdateController.AddFixedUpdatable("AchievemntGotMenu", delegate (float f) {
			allSize += f * 2; //скорость анимации 0.5
			// isScaled is captured by the closure. With f = 0.02, allSize gains 0.04 per tick and
			// passes 1 after 25 ticks; after that Scale is no longer called, but allSize keeps
			// rising.
			if (!isScaled) {
				if (allSize > 1) {
					allSize = 1;
					isScaled = true;
				}
				Scale(allSize);
			}

			// sizes[0] is the light's full size, a square as wide as the larger screen side, so the
			// dimmer stays a square covering the screen even while the light is scaled down.
			black.sizeInMeters = sizes[0];
			black.color = new Color(1, 1, 1, Mathf.Min(allSize * 0.7f, 0.7f));

			// The light turns by 12.4 times f on every tick for as long as this callback is
			// registered.
			light.rotation += f * 12.4f;
		});
	}

	void Scale(float allSizes) {
		for (int i = 0; i < objects.Count; i++) {
			objects[i].sizeInMeters = sizes[i] * allSizes;
			objects[i].positionInMeters = positions[i] * allSizes;
		}
	}

	public void Destroy() {
		// allSize may have climbed past 1 while open. Without this clamp, Scale would blow the
		// elements up beyond full size, for example to three times at 3.
		allSize = Mathf.Min(allSize, 1);
		Scale(allSize);
		instance = null;
		// The closing menu takes no more touches, so a second tap while it shrinks cannot close it again.
		foreach (GUIObject o in objects)
			o.isClickable = false;
		MenusController.RemoveQueuedMenu();

		if (onEnd != null)
			onEnd();
		// The opening callback is removed before the shrinking one is added under its own key, so
		// only one of them changes allSize.
		UpdateController.RemoveFixedUpdatable("AchievemntGotMenu");

		UpdateController.AddFixedUpdatable("AchievemntGotMenuDestroying", delegate (float f) {
			allSize -= f * 2f;
			// At zero or below, every element and the dimmer are destroyed and the callback
			// unregisters itself; return skips Scale on a negative factor.
			if (allSize <= 0) {
				foreach (GUIObject o in objects)
					o.Destroy();
				black.Destroy();

				UpdateController.RemoveFixedUpdatable("AchievemntGotMenuDestroying");
				return;
			}
			Scale(allSize);

			// allSize is at most 1 here, so the dimmer's alpha falls from 0.7 to 0 along with the
			// shrink.
			black.color = new Color(1, 1, 1, allSize * 0.7f);
		});
	}
}
