using System.Collections.Generic;

/// <summary>
/// The achievements: each has a description, the Settings text under its name, and a reward.
/// </summary>
public static class AchievmentController {
	static Dictionary<string, int> rewards = new Dictionary<string, int> {
		{ "FirstWin", 50 },
		{ "LongWord", 100 },
	};

	public static string GetAchievmentDescription(string name) {
		return Settings.GetText(name);
	}

	public static int GetReward(string name) {
		return rewards[name];
	}
}
