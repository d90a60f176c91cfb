/*
 * A clickable picture: GUIObject.Touch calls its down, up and click callbacks, checking each for
 * null first.
 */
using UnityEngine;

/// <summary>
/// A clickable picture; GUIObject.Touch calls its callbacks.
/// </summary>
public class GUIButton : GUIImage {
	public Actions.VoidVoid OnClick, OnButtonDown, OnButtonUp;

	public GUIButton(string textureName, float layer, Vector2 position, Vector2 size, bool isStatic, Actions.VoidVoid _onClick, Actions.VoidVoid _onButtonDown, Actions.VoidVoid _onButtonUp, Actions.VoidVoid extra) : base(textureName, layer, position, size, isStatic) {
		OnClick = _onClick;
		OnButtonDown = _onButtonDown;
		OnButtonUp = _onButtonUp;
		// Without this flag Touch never picks the button as hit.
		isClickable = true;
	}
}
