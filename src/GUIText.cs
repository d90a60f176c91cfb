using UnityEngine;

/// <summary>
/// A line of text in one of the game's fonts; size is its scale.
/// </summary>
public class GUIText : GUIObject {
	public enum FontName { Font5, Font6 }

	public GUIText(string text, float layer, Vector2 position, Vector2 size, FontName font, bool isStatic, TextAnchor anchor, bool flag) : base(layer, position, size) {
		TextMesh mesh = gameObject.AddComponent<TextMesh>();
		mesh.text = text;
		mesh.font = ResourcesController.Load("Fonts/" + font) as Font;
		mesh.anchor = anchor;
	}
}
