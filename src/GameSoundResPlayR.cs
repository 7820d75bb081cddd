/*
 * Plays five round sounds as one-shots through the static instance set in Awake. Every call is
 * dropped while GameR.bSound is false.
 */
using UnityEngine;

/// <summary>
/// The map scene's sounds, silent while GameR.bSound is off.
/// </summary>
public class GameSoundResPlayR : MonoBehaviour {
	public static GameSoundResPlayR gameSoundResPlayR;
	public AudioClip drinkMedkit;
	public AudioClip nice;
	public AudioClip warning;
	public AudioClip defuse;
	public AudioClip insertShell;
	AudioSource source;

	void Awake () {
		gameSoundResPlayR = this;
		// The AudioSource must already be on this object when Awake runs.
		source = GetComponent<AudioSource>();
	}

	void Play (AudioClip clip) {
		if(GameR.bSound)
			source.PlayOneShot(clip);
	}

	public void DrinkMedkitSound () {
		Play(drinkMedkit);
	}

	public void PlayNiceSound () {
		Play(nice);
	}

	public void PlayWarning () {
		Play(warning);
	}

	public void PlayDefuse () {
		Play(defuse);
	}

	public void InsertshellSound () {
		Play(insertShell);
	}
}
