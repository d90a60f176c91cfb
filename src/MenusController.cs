using System.Collections.Generic;

/// <summary>
/// Pop-ups that wait their turn: one is up at a time, the first in the queue.
/// </summary>
public static class MenusController {
	static List<Actions.VoidVoid> queuedMenus = new List<Actions.VoidVoid>();

	/// <summary>
	/// Queues the pop-up's creator and makes it at once when none is up.
	/// </summary>
	public static void AddQueuedMenu(Actions.VoidVoid creator) {
		queuedMenus.Add(creator);
		if (queuedMenus.Count == 1)
			creator();
	}

	/// <summary>
	/// Drops the closing pop-up and makes the next 0.5 s later, after the closing one has taken its
	/// own updatable away.
	/// </summary>
	public static void RemoveQueuedMenu() {
		queuedMenus.RemoveAt(0);
		if (queuedMenus.Count > 0)
			UpdateController.Timer(0.5f, queuedMenus[0]);
	}
}
