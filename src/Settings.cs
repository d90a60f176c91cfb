using System.Collections.Generic;

/// <summary>
/// The game's texts and the level played, counted from 0.
/// </summary>
public static class Settings {
	public static int level;
	public static List<int> levelsToShowAds = new List<int> { 2, 5, 8 };

	static Dictionary<string, string> texts = new Dictionary<string, string> {
		{ "AchievmentGot", "Achievement got!" },
		{ "Reward", "Reward" },
		{ "Take", "Take" },
		{ "Level", "Level" },
		{ "Moves", "Moves" },
		{ "BestWord", "Best word" },
		{ "AuthorsTextTop", "Music" },
		{ "FirstWin", "Win your first level" },
		{ "LongWord", "Make a word of seven letters" },
	};

	public static string GetText(string key) {
		return texts[key];
	}

	public static void nextLevel() {
		level++;
	}

	/// <summary>
	/// The same level is played again, so level stays; the board that plays it is not in this program.
	/// </summary>
	public static void replayLevel() {
	}
}
