using UnityEngine;

/// <summary>
/// The gangster. Runs after the player (straight at him as often as roleAi says, else
/// somewhere near) and, once it sees him within shootDistance (in knife mode: within reach),
/// stops and shoots every attackTimeInterval, each shot hitting with hitPlayRandom. Its kills
/// count for the mode being played.
/// </summary>
public class Terrorist : RoleImp {

	public GUNTYPE gtType;
	public float shootDistance = 20f;
	string preAnim;

	void Start(){
		StartRole();
		AddAnimName(RoleAnim.IdleAnim, "idle");
		AddAnimName(RoleAnim.WalkAnim, "run");
		AddAnimName(RoleAnim.ShootAnim, "shoot");
		AddAnimName(RoleAnim.DieAnim, "death");
		SetWalkSpeed(2f);
		SetRunSpeed(4f);
		// The numbers set blood only, so full blood is what the role starts with.
		SetFullBlood(blood);
		callback = PlayAnim;
		AnimAddOk();
	}

	void PlayAnim(string animName){
		if(animName == preAnim) return;
		preAnim = animName;
		animation[animName].wrapMode = animName == "death" ? WrapMode.Once : WrapMode.Loop;
		animation.CrossFade(animName);
	}

	void LateUpdate(){
		if(GameR.gameState == GameStateR.sceneGame){
			UpdateRole();
		}else if(man){
			man.Stop();
		}
	}

	bool InRange(){
		if(GameR.modeManager.curMode == GameMode.KnifeMode) return NearTarget(towardPlayer);
		return NearTarget(towardPlayer, shootDistance) && NoObstacle();
	}

	/// <summary>
	/// A new destination when the last one is reached or after 3 to 10 seconds.
	/// </summary>
	protected override void PlayFindingPlayerAi(){
		if(InRange()){
			man.Stop();
			ChangeRoleState(RoleState.Fighting);
			return;
		}
		if(Time.time - startTime >= TIMELONG || Distance2Pos(transform.position, destination) <= REACHTARGETDISTANCE){
			startTime = Time.time;
			TIMELONG = Random.Range(3f, 10f);
			if(Random.Range(1, 100) <= roleAi)
				destination = playerObj.position;
			else
				RandomDestination();
		}
		man.SetDestination(destination);
	}

	protected override void PlayFightingAi(){
		if(!InRange()){
			startTime = 0;
			ChangeRoleState(RoleState.FindingPlayer);
			return;
		}
		TowardTarget(towardPlayer);
		if(Time.time - beginAttackTime >= attackTimeInterval){
			beginAttackTime = Time.time;
			if(Random.Range(0f, 1f) < hitPlayRandom)
				playerObj.SendMessage("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);
		}
	}

	protected override void Killed(bool bHitHead){
		blood -= (bHitHead ? 2 : 1) * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense;
		if(blood > 0){
			QDT.qdt.showEnemyBlood(blood / fullBlood);
			return;
		}
		RoleDie();
		ChangeRoleState(RoleState.Die);
		blood = 0;
		QDT.qdt.showEnemyBlood(0);
		gameObject.tag = "GangstersDeath";
		int head = 0;
		if(bHitHead){
			head = 1;
			QDT.qdt.ShowHeadShot();
			GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
		}
		switch(GameR.modeManager.curMode){
		case GameMode.BreakBomb:
			BreakBombModeManager.killedCount++;
			BreakBombModeManager.headshots += head;
			break;
		case GameMode.HostageRescue:
			HostageRescueModeManager.killedCount++;
			HostageRescueModeManager.headshots += head;
			break;
		case GameMode.EliteMode:
			EliteQModeManager.killedCount++;
			EliteQModeManager.headshots += head;
			EliteQModeManager.eliteQModeManager.CheckQAndC();
			break;
		default:
			GangsterQModeManager.killedCount++;
			GangsterQModeManager.headshots += head;
			GangsterQModeManager.gangsterQModeManager.CheckQGangsters();
			break;
		}
	}
}
