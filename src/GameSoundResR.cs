using UnityEngine;

/// <summary>
/// The menu's sounds, played on the Games object's AudioSource; silent while GameR.bSound is off.
/// </summary>
public class GameSoundResR : MonoBehaviour {
	public static GameSoundResR gameSoundRes;
	public AudioClip buyBullet;
	public AudioClip equip;
	public AudioClip buttonClick;

	void Awake() {
		gameSoundRes = this;
	}

	void Play(AudioClip clip) {
		if (GameR.bSound)
			GetComponent<AudioSource>().PlayOneShot(clip);
	}

	public void PlayBuyBullet() {
		Play(buyBullet);
	}

	public void PlayEquip() {
		Play(equip);
	}

	public void ButtonClick() {
		Play(buttonClick);
	}
}
