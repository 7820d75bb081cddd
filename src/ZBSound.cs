using UnityEngine;

/// <summary>
/// A zombie's cries, played on its AudioSource while sound is on.
/// </summary>
public class ZBSound : MonoBehaviour {

	public AudioClip hitedSound;
	public AudioClip attackSound;

	public void ZombieHitedSound(){
		Play(hitedSound);
	}

	public void ZombieAttackSound(){
		Play(attackSound);
	}

	void Play(AudioClip clip){
		if(GameR.bSound) GetComponent<AudioSource>().PlayOneShot(clip);
	}
}
