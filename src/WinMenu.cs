using UnityEngine;

/// <summary>
/// Dims the won board behind the results pop-up.
/// </summary>
public class WinMenu {
	public static WinMenu instance;

	GUIObject black;

	public WinMenu() {
		instance = this;
		black = new GUIImageAlpha("Textures/Black", -1.5f, CameraController.cameraPosition, new Vector2(CameraController.widthInMeters, CameraController.heightInMeters), true, false);
		black.color = new Color(1, 1, 1, 0.7f);
		black.isClickable = true;
	}

	public void Destroy() {
		black.Destroy();
		instance = null;
	}
}
