using UnityEngine;

/// <summary>
/// Plays the game's sounds, each once, from Resources/Sounds.
/// </summary>
public class AudioController {
	public static AudioController instance;

	AudioSource source;

	public AudioController() {
		instance = this;
		source = new GameObject("AudioController").AddComponent<AudioSource>();
	}

	public void CreateAudio(string name) {
		source.PlayOneShot(ResourcesController.Load("Sounds/" + name) as AudioClip);
	}
}
