/*
 * Plays a zombie's animations when ZombieQ calls the callback set in Awake. A hit clip plays once
 * and blocks other requests until Update sees it finish and sends HitedComplete. In fighting
 * states, an attack clip plays once and deals damage each time it starts. Other non-death clips
 * loop. A request for the clip already playing is skipped.
 */
using UnityEngine;

public class ZombieQAnim : MonoBehaviour {
	
	AnimationState shoot;
	string preAnimName=string.Empty;
	float shootTime;
	bool bHited;
	ZombieQ zombieQ;
	ZBSound zbSound;
	// Use this for initialization
	void Awake () {
		animation.Stop();
		animation.wrapMode = WrapMode.Once;
		zombieQ = GetComponent<ZombieQ>();
		zbSound = GetComponent<ZBSound>();
		zombieQ.callback=playAnimByName;
	}
	float fTime;
	// Update is called once per frame
	void Update () {
		if (bHited && !animation.isPlaying) {
			SendMessage("HitedComplete",SendMessageOptions.DontRequireReceiver);
			bHited=false;
		}
	}	
	
	public void playAnimByName(string animName){
		// Requests made while a hit clip plays are dropped.
		if (bHited) {
			return;
		}
		if(animName.StartsWith("hited")){
				animation[animName].wrapMode=WrapMode.Once;
				animation.Play(animName);
				bHited = true;	
		} else if (!animName.StartsWith("death")) {
			if ((zombieQ.roleState==RoleState.Fighting || zombieQ.roleState==RoleState.FightingDestroyObj || zombieQ.roleState==RoleState.FightingEggObj)
			) {
					// An attack restarts only when the clip changes or the last one finished, so
					// damage and sound happen once per cycle.
					if (!animName.Equals(preAnimName) || !animation.isPlaying) {
						if (zombieQ.roleState==RoleState.Fighting) {
							zombieQ.ApplyDamagePlayer();
						}
						if (zombieQ.roleState==RoleState.FightingDestroyObj) {
							zombieQ.ApplyDamageCrystal();
						}
						
						animation[animName].wrapMode=WrapMode.Once;
						animation.CrossFade(animName);
						zbSound.ZombieAttackSound();
						fTime = Time.time;					
					}
			} else if (!animName.Equals(preAnimName) || !animation.isPlaying) {
				Debug.Log(gameObject.name + ", " + animName);
				animation[animName].wrapMode=WrapMode.Loop; 
				animation.CrossFade(animName);
			}
		}
		// Recorded even for death or skipped clips, so the next request compares against the
		// latest name.
		preAnimName = animName;
	}
}
