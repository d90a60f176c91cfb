// The host's part: it puts UpdateController on a GameObject and plays the engine with the commands
// read one a line from standard input (README.md lists them).
using System.Globalization;
using System.Linq;
using UnityEngine;

new GameObject("UpdateController").AddComponent<UpdateController>();
// A first step, so that UpdateController starts before the first command.
Engine.Run(Time.fixedDeltaTime);

Actions.VoidVoid onEnd = delegate { Debug.Log("onEnd"); };
string line;
while ((line = System.Console.ReadLine()) != null) {
	string[] w = line.Split(' ', System.StringSplitOptions.RemoveEmptyEntries);
	switch (w.FirstOrDefault()) {
		case "achievment" when w.Length == 2:
			MenusController.AddQueuedMenu(delegate { new AchievmentGotMenu(w[1], onEnd); });
			break;
		case "afterwin" when w.Length == 6:
			Settings.level = int.Parse(w[1]);
			new WinMenu();
			new AfterWinMenu(Settings.level, int.Parse(w[2]), int.Parse(w[3]), int.Parse(w[4]), w[5], onEnd);
			break;
		case "authors" when w.Length == 1:
			new AuthorsMenu(onEnd);
			break;
		case "loading" when w.Length == 2:
			float end = Time.time + Number(w[1]);
			new LoadingMenu(() => Time.time >= end);
			break;
		case "wait" when w.Length == 2:
			Engine.Run(Number(w[1]));
			break;
		case "down" when w.Length == 3:
		case "up" when w.Length == 3:
			Engine.Touch(Number(w[1]), Number(w[2]), w[0] == "down");
			break;
		case "level" when w.Length == 1:
			Debug.Log("level " + Settings.level);
			break;
		case "show" when w.Length == 1:
			// Front to back: the larger z is drawn in front.
			foreach (Renderer r in Object.FindObjectsOfType<Renderer>().OrderByDescending(r => r.transform.position.z)) {
				TextMesh text = r.gameObject.GetComponent<TextMesh>();
				Transform t = r.transform;
				Debug.Log(string.Format(CultureInfo.InvariantCulture, "{0} at ({1:F2}, {2:F2}) size ({3:F2}, {4:F2}) turn {5:F2} alpha {6:F2}",
					text != null ? "text \"" + text.text.Split('\n')[0] + "\"" : "picture " + r.material.mainTexture.name,
					t.position.x, t.position.y, t.localScale.x, t.localScale.y, t.rotation.eulerAngles.y, r.material.color.a));
			}
			break;
		default:
			Debug.Log("unknown: " + line);
			break;
	}
}

static float Number(string text) {
	return float.Parse(text, CultureInfo.InvariantCulture);
}
