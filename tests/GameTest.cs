using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's state is static, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Drives the game through the stand-in's player loop and touches, as the example does. Each test
/// leaves the screen empty.
/// </summary>
public abstract class GameTest : System.IDisposable {
	static GameTest() {
		// One UpdateController for all the tests, started by a first step.
		new GameObject("UpdateController").AddComponent<UpdateController>();
		Engine.Run(Time.fixedDeltaTime);
	}

	protected static string[] Texts() {
		return Object.FindObjectsOfType<TextMesh>().Select(t => t.text).ToArray();
	}

	protected static Renderer Picture(string texture) {
		return Object.FindObjectsOfType<Renderer>().Single(r => r.material.mainTexture != null && r.material.mainTexture.name == texture);
	}

	protected static void Tap(float x, float y) {
		Engine.Touch(x, y, true);
		Engine.Touch(x, y, false);
	}

	protected static string Printed(System.Action run) {
		TextWriter console = System.Console.Out;
		StringWriter printed = new StringWriter();
		System.Console.SetOut(printed);
		try {
			run();
		} finally {
			System.Console.SetOut(console);
		}
		return printed.ToString();
	}

	public void Dispose() {
		Assert.Empty(Object.FindObjectsOfType<Renderer>());
	}
}
