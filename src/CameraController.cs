using UnityEngine;

/// <summary>
/// The camera shows 30 m from bottom to top; its width follows the screen's aspect.
/// </summary>
public static class CameraController {
	public static float heightInMeters = 30;
	public static float widthInMeters = heightInMeters * Screen.width / Screen.height;
	public static Vector2 cameraPosition = new Vector2(0, 0);
}
