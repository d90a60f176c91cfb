using UnityEngine;

/// <summary>
/// A picture; size (-1, -1) is the texture's own size, a texture pixel to a screen pixel.
/// </summary>
public class GUIImage : GUIObject {
	public GUIImage(string textureName, float layer, Vector2 position, Vector2 size, bool isStatic) : base(layer, position, size) {
		Texture loaded = ResourcesController.Load(textureName) as Texture;
		texture = loaded;
		if (size.x == -1 && size.y == -1)
			sizeInMeters = new Vector2(loaded.width, loaded.height) * (CameraController.heightInMeters / Screen.height);
	}
}
