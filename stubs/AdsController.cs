// Stand-in for the ad service, which is not to be had here: no ad is shown; it prints `ad shown`
// and hands on at once, as if the player had closed the ad.
using UnityEngine;

public class AdsController {
	public static AdsController instance;

	public AdsController() {
		instance = this;
	}

	public void Show(Actions.VoidVoid onEnd) {
		Debug.Log("ad shown");
		onEnd();
	}
}
