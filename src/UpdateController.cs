using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The script the engine runs: it steps the fixed updatables, fires the timers and hands touches
/// to the GUI parts.
/// </summary>
public class UpdateController : MonoBehaviour {
	static Dictionary<string, Actions.VoidFloat> fixedUpdatables = new Dictionary<string, Actions.VoidFloat>();
	static List<KeyValuePair<float, Actions.VoidVoid>> timers = new List<KeyValuePair<float, Actions.VoidVoid>>();

	void Start() {
		new AudioController();
		new AdsController();
	}

	/// <summary>
	/// Adds f under key, or replaces the one there.
	/// </summary>
	public static void AddFixedUpdatable(string key, Actions.VoidFloat f) {
		fixedUpdatables[key] = f;
	}

	public static void RemoveFixedUpdatable(string key) {
		fixedUpdatables.Remove(key);
	}

	/// <summary>
	/// Calls func once, that much game time later, from Update.
	/// </summary>
	public static void Timer(float seconds, Actions.VoidVoid func) {
		timers.Add(new KeyValuePair<float, Actions.VoidVoid>(Time.time + seconds, func));
	}

	void FixedUpdate() {
		// The keys are copied first, so an updatable may add or remove others, or itself, as it runs.
		foreach (string key in new List<string>(fixedUpdatables.Keys)) {
			Actions.VoidFloat f;
			if (fixedUpdatables.TryGetValue(key, out f))
				f(Time.fixedDeltaTime);
		}
	}

	void Update() {
		if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0)) {
			Vector2 pixel = new Vector2(Input.mousePosition.x / Screen.width - 0.5f, Input.mousePosition.y / Screen.height - 0.5f);
			GUIObject.Touch(new Vector2(pixel.x * CameraController.widthInMeters, pixel.y * CameraController.heightInMeters) + CameraController.cameraPosition, Input.GetMouseButtonDown(0));
		}

		List<KeyValuePair<float, Actions.VoidVoid>> due = timers.FindAll(t => t.Key <= Time.time);
		timers.RemoveAll(t => t.Key <= Time.time);
		foreach (KeyValuePair<float, Actions.VoidVoid> t in due)
			t.Value();
	}
}
