using UnityEngine;

/// <summary>
/// Plays the background clips on its AudioSource.
/// </summary>
public class BGSoundManager : MonoBehaviour {

	public static BGSoundManager Instance;
	public AudioClip[] Clips;

	void Awake () {
		Instance = this;
	}

	public void PlayAudioClip(AudioClip clip){
		audio.clip = clip;
		audio.Play();
	}
}
