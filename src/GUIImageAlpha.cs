using UnityEngine;

/// <summary>
/// A picture drawn see-through by its colour's alpha.
/// </summary>
public class GUIImageAlpha : GUIImage {
	public GUIImageAlpha(string textureName, float layer, Vector2 position, Vector2 size, bool isStatic, bool isExpensive) : base(textureName, layer, position, size, isStatic) {
	}
}
