using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// One part on screen with its own GameObject and Renderer, placed in meters. The layer is the
/// GameObject's z: the larger is drawn in front and takes a touch first.
/// </summary>
public class GUIObject {
	static List<GUIObject> objects = new List<GUIObject>();
	static GUIButton pressed;

	public GameObject gameObject;
	public Renderer renderer;
	public bool isClickable;

	public GUIObject(float layer, Vector2 position, Vector2 size) {
		gameObject = new GameObject(GetType().Name);
		renderer = gameObject.AddComponent<Renderer>();
		gameObject.transform.position = new Vector3(position.x, position.y, layer);
		sizeInMeters = size;
		rotation = 0;
		objects.Add(this);
	}

	public Vector2 positionInMeters {
		get { return new Vector2(gameObject.transform.position.x, gameObject.transform.position.y); }
		set { gameObject.transform.position = new Vector3(value.x, value.y, gameObject.transform.position.z); }
	}

	public Vector2 sizeInMeters {
		get { return new Vector2(gameObject.transform.localScale.x, gameObject.transform.localScale.y); }
		set { gameObject.transform.localScale = new Vector3(value.x, value.y, 1); }
	}

	/// <summary>
	/// The turn on screen: the picture lies in the view plane with its Y axis toward the viewer.
	/// </summary>
	public float rotation {
		get { return gameObject.transform.rotation.eulerAngles.y; }
		set { gameObject.transform.rotation = Quaternion.Euler(90, value, 0); }
	}

	public Color color {
		set { renderer.material.color = value; }
	}

	public Texture texture {
		set { renderer.material.mainTexture = value; }
	}

	public string textureName {
		set { texture = ResourcesController.Load(value) as Texture; }
	}

	public void Destroy() {
		objects.Remove(this);
		Object.Destroy(gameObject);
	}

	/// <summary>
	/// A touch going down or up, in meters. The clickable part in front that holds it takes it; one
	/// that is no button does nothing with it. A button pressed gets OnButtonUp when the touch goes
	/// up, then OnClick if it still takes the touch.
	/// </summary>
	public static void Touch(Vector2 point, bool isDown) {
		GUIObject hit = null;
		foreach (GUIObject o in objects) {
			Vector2 position = o.positionInMeters, size = o.sizeInMeters;
			if (o.isClickable && System.Math.Abs(point.x - position.x) <= size.x / 2 && System.Math.Abs(point.y - position.y) <= size.y / 2
				&& (hit == null || o.gameObject.transform.position.z > hit.gameObject.transform.position.z))
				hit = o;
		}

		if (isDown) {
			pressed = hit as GUIButton;
			if (pressed != null && pressed.OnButtonDown != null)
				pressed.OnButtonDown();
			return;
		}

		GUIButton button = pressed;
		pressed = null;
		if (button == null)
			return;
		if (button.OnButtonUp != null)
			button.OnButtonUp();
		if (hit == button && button.OnClick != null)
			button.OnClick();
	}
}
