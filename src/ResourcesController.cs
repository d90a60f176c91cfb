/*
 * Hands a Resources path to Resources.Load; a missing file gives null.
 */
using UnityEngine;

public static class ResourcesController {
	public static Object Load(string path) {
		return Resources.Load(path);
	}
}
