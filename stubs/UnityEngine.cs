// Stand-in for the Unity engine, which is not to be had here. It is not Unity: it holds only what
// the game calls, draws nothing, and its player loop (Engine) is run by the host, the example or a
// test, in place of the engine.
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public struct Vector2 {
		public float x, y;

		public Vector2(float _x, float _y) {
			x = _x;
			y = _y;
		}

		public static Vector2 operator +(Vector2 a, Vector2 b) {
			return new Vector2(a.x + b.x, a.y + b.y);
		}

		public static Vector2 operator *(Vector2 a, float d) {
			return new Vector2(a.x * d, a.y * d);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3(float _x, float _y, float _z) {
			x = _x;
			y = _y;
			z = _z;
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float _r, float _g, float _b, float _a) {
			r = _r;
			g = _g;
			b = _b;
			a = _a;
		}
	}

	/// <summary>
	/// Keeps the Euler angles it was made from as they are.
	/// </summary>
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static Quaternion Euler(float x, float y, float z) {
			return new Quaternion { eulerAngles = new Vector3(x, y, z) };
		}
	}

	public static class Mathf {
		public static float Min(float a, float b) {
			return Math.Min(a, b);
		}

		public static float Max(float a, float b) {
			return Math.Max(a, b);
		}
	}

	public enum TextAnchor { UpperLeft, MiddleCenter }

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}

	public class Object {
		public string name;

		public static void Destroy(Object obj) {
			GameObject.live.Remove(obj as GameObject);
		}

		public static T[] FindObjectsOfType<T>() where T : Component {
			return GameObject.live.SelectMany(g => g.components).OfType<T>().ToArray();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> live = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public Transform transform;

		public GameObject(string _name) {
			name = _name;
			transform = AddComponent<Transform>();
			live.Add(this);
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T { name = name, gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component {
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}
	}

	public class Transform : Component {
		public Vector3 position, localScale;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Component { }

	public class Material {
		public Texture mainTexture;
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Renderer : Component {
		public Material material = new Material();
	}

	public class TextMesh : Component {
		public string text;
		public Font font;
		public TextAnchor anchor;
	}

	public class Texture : Object {
		public int width, height;
	}

	public class Font : Object { }

	public class AudioClip : Object { }

	/// <summary>
	/// There is no sound device here: a clip played is printed by name.
	/// </summary>
	public class AudioSource : Component {
		public void PlayOneShot(AudioClip clip) {
			Debug.Log("sound " + clip.name);
		}
	}

	public static class Resources {
		/// <summary>
		/// The file Resources/path with its extension in the output folder, or null where there is none.
		/// </summary>
		public static Object Load(string path) {
			string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (File.Exists(file + ".png")) {
				// The PNG header holds the width and height, big-endian, at bytes 16 and 20.
				byte[] png = File.ReadAllBytes(file + ".png");
				return new Texture { name = path, width = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(16)), height = BinaryPrimitives.ReadInt32BigEndian(png.AsSpan(20)) };
			}
			if (File.Exists(file + ".ttf"))
				return new Font { name = path };
			if (File.Exists(file + ".wav"))
				return new AudioClip { name = path };
			return null;
		}
	}

	public static class Time {
		public static float time;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 1080, height = 1920;
	}

	public static class Input {
		public static Vector3 mousePosition;
		static bool isDown, isUp;

		public static bool GetMouseButtonDown(int button) {
			return button == 0 && isDown;
		}

		public static bool GetMouseButtonUp(int button) {
			return button == 0 && isUp;
		}

		internal static void Set(bool down, bool up) {
			isDown = down;
			isUp = up;
		}
	}

	/// <summary>
	/// The player loop, which the host runs in place of the engine.
	/// </summary>
	public static class Engine {
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

		/// <summary>
		/// Runs the loop for that much game time, a step each Time.fixedDeltaTime.
		/// </summary>
		public static void Run(float seconds) {
			for (int i = (int)Math.Round(seconds / Time.fixedDeltaTime); i > 0; i--)
				Step();
		}

		/// <summary>
		/// Puts a touch down or up at a screen pixel, from the lower left, for one step.
		/// </summary>
		public static void Touch(float x, float y, bool isDown) {
			Input.mousePosition = new Vector3(x, y, 0);
			Input.Set(isDown, !isDown);
			Step();
			Input.Set(false, false);
		}

		static void Step() {
			MonoBehaviour[] behaviours = Object.FindObjectsOfType<MonoBehaviour>();
			foreach (MonoBehaviour behaviour in behaviours)
				if (started.Add(behaviour))
					Call(behaviour, "Start");
			Time.time += Time.fixedDeltaTime;
			foreach (MonoBehaviour behaviour in behaviours)
				Call(behaviour, "FixedUpdate");
			foreach (MonoBehaviour behaviour in behaviours)
				Call(behaviour, "Update");
		}

		// As the engine does, the messages are found by name, whether public or not.
		static void Call(MonoBehaviour behaviour, string message) {
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (method != null)
				method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}
}
