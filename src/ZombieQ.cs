/*
 * Runs one zombie's behaviour as a state machine on RoleImp: it chases the player, hides, waits,
 * fights, and goes after the egg or the destroy target. LateUpdate picks the egg states while
 * Egg.bHasEgg holds, then lets UpdateRole call the matching Play…Ai override. Most fight and hide
 * handlers return until an animation is set. Hits come in through Killed, which sends elite mode
 * and every other mode to separate handlers. Those handlers lower blood, play hit feedback and, on
 * death, update that mode's counters, pay coins, and remove the navigation agent.
 */
using UnityEngine;

public class ZombieQ : RoleImp {
	
	private GameObject destroyPos;

	private ZMB zmb;
	private ZType zType;
	private float preHitTime = 0;
	private float hitTimeInterval = 1;

	private ZBSound zbSound;

	public Vector2 roarTime;

	void Start () {
		StartRole ();

		// Every type gets walk speed 2.4 and run speed 5. Only the Boss names a death animation;
		// the other types register no DieAnim.
		switch (zType) {
		case ZType.Zombie1:
			AddZombieAnims();
			SetWalkSpeed (2.4f);
			SetRunSpeed (5f);
			break;
		case ZType.Zombie2:
			AddZombieAnims();
			SetWalkSpeed (2.4f);
			SetRunSpeed (5f);
			break;
		case ZType.Boss:
			AddBossAnims ();
			SetWalkSpeed (2.4f);
			SetRunSpeed (5f);
			break;
		default:
			AddZombieAnims();
			SetWalkSpeed (2.4f);
			SetRunSpeed (5f);
			break;

		}
		
		// Called after all names are added, so it sees the full set for this type.
		AnimAddOk ();

		zbSound=GetComponent<ZBSound>();
		
		// These assignments replace any values that SetRoarTime set before Start ran.
		roarTime.x = 1;
		roarTime.y = 4;
	}


	
	void AddBossAnims(){
				AddAnimName (RoleAnim.IdleAnim, "idle");
				
				AddAnimName (RoleAnim.DieAnim, "death");
				
				AddAnimName (RoleAnim.WalkAnim, "walk");
				
				AddAnimName (RoleAnim.ShootAnim, "attack");

				AddAnimName (RoleAnim.HitedAnim, "hited");

		
	}
	
	void AddZombieAnims(){
		AddAnimName (RoleAnim.IdleAnim, "idle");
				
				AddAnimName (RoleAnim.WalkAnim, "walk");
				
				AddAnimName (RoleAnim.ShootAnim, "attack");

				AddAnimName (RoleAnim.HitedAnim, "hited");

		
	}

	void LateUpdate () {
		if(GameR.gameState == GameStateR.sceneGame){
			// A dead zombie skips the egg switching but still runs UpdateRole. The egg overrides
			// any other state, and losing the egg sends the zombie back to the player.
			if(roleState != RoleState.Die)
			if(Egg.bHasEgg){
				if(roleState != RoleState.FindingEggObj && roleState != RoleState.FightingEggObj){
					ChangeRoleState(RoleState.FindingEggObj);
				}
			}else{
				if(roleState==RoleState.FindingEggObj || roleState == RoleState.FightingEggObj){
					ChangeRoleState(RoleState.FindingPlayer);
				}
			}

			UpdateRole();
		}else if(GameR.gameManager.bGameOver){
			ChangeRoleState(RoleState.RandomWalk);
			UpdateRole();
		}else if(man){
			man.Stop();
		}
	}
	
	protected override void PlayIdleAi(){
		if(curAnim == null){
			return ;
		}
	
		if(CanSeeTarget(towardPlayer)){
			ChangeRoleState(RoleState.FindingPlayer);
			RandomDestination();
		}else{
			ChangeRoleState(RoleState.Hide);
			// Random.Range with integers excludes the upper bound, so any hide point from index 0
			// to Length-1 can be picked.
			destination = hidePoints[UnityEngine.Random.Range(0,hidePoints.Length)].transform.position;
		}
	}
	
	protected override void PlayHideAi(){
		if(curAnim == null){
			return ;
		}
		
		man.SetDestination(destination);
		if(Distance2Pos(transform.position, man.destination) <= REACHTARGETDISTANCE){
			ChangeRoleState(RoleState.ReadyFight);

			Debug.Log("PlayHideAi ChangeRoleState");
		}
		
		if(NoObstacle()){
			Vector3 forward = transform.TransformDirection(Vector3.forward);
			Vector3 toOther = towardPlayer.position - transform.position;
			
			// A positive dot product means the player is in front of the zombie, so it leaves
			// cover and chases.
			if(Vector3.Dot(forward,toOther) >0){
				ChangeRoleState(RoleState.FindingPlayer);
				RandomDestination();
				
			}
		}
	}
	
	protected override void PlayFightingAi(){
		if(curAnim == null){
			return ;
		}
		
		if(NearTarget(towardPlayer)){
		}else{
			ChangeRoleState(RoleState.FindingPlayer);
			// Random.Range(1,100) gives 1 to 99. With roleAi 50, 50 of those 99 values send the
			// zombie straight to the player, and the rest send it to a random point.
			if(UnityEngine.Random.Range(1,100) <= roleAi)
				destination = playerObj.position;
			else
				RandomDestination();
		}
	}
	
	public void ApplyDamagePlayer(){
		playerObj.SendMessage("ApplyDamage", attackforce, SendMessageOptions.DontRequireReceiver);
	}

	protected override void PlayReadyFightAi(){
		if(curAnim == null){
			return ;
		}
		
		man.Stop();
		if(CanSeeTarget(towardPlayer)){
			ChangeRoleState(RoleState.FindingPlayer);
		}
	}
	
	protected override void PlayRandomWalkAi(){
		
		man.SetDestination(destination);
		if(Distance2Pos(transform.position, man.destination) <= REACHTARGETDISTANCE){
			RandomDestination();
		}
		if(CanSeeTarget(towardPlayer)){
			ChangeRoleState(RoleState.FindingPlayer);
		}
	}
	
	
	protected override void PlayFindingPlayerAi(){
		
		
		// A startTime of 0 means no timer is running. After 3 to 10 seconds without reaching the
		// player, the attempt is counted and the animation is cleared, but the chase goes on.
		if (startTime == 0) {
			startTime = Time.time;
			TIMELONG = UnityEngine.Random.Range(3f, 10f);
		}
		
		if (Time.time - startTime >= TIMELONG) {
			startTime = 0;
			findingPlayerCount ++;
			curAnim = null;
			RandomDestination();
		}


		// The agent always heads for the player here, whatever RandomDestination set.
		man.SetDestination(playerObj.position);
		if(NearTarget(towardPlayer)){
			findingPlayerCount = 0;
			ChangeRoleState(RoleState.Fighting);
			RandomDestination();
		}
		
	}



	protected override void PlayFightingDestroyAi(){
		if(curAnim == null){
			return ;
		}
		
		if(NearTarget(ZombieQModeManager.destroyObjPos.transform)){
		}else{
			ChangeRoleState(RoleState.FindingDestroyObj);
		}
	}

	public void ApplyDamageCrystal(){
		ZombieQModeManager.crystalBlood -= attackforce; 
	}

	protected override void PlayFightingEggAi(){
		if(curAnim == null){
			return ;
		}
		
		bool bFacing = TowardTarget(Egg.eggTran);
		if(NearTarget(Egg.eggTran)){
			if(bFacing){
				if (beginAttackTime == 0)
					beginAttackTime = Time.time;
				
				// The attack timer restarts each time attackTimeInterval passes while the zombie
				// is near the egg and facing it.
				if (Time.time - beginAttackTime >= attackTimeInterval) {
					beginAttackTime = Time.time;
				}
			}
		}else{
			ChangeRoleState(RoleState.FindingEggObj);
		}
	}
	
	protected override void PlayFindingDestroyAi(){
		
		man.SetDestination(ZombieQModeManager.destroyObjPos.transform.position);
		if(NearTarget(ZombieQModeManager.destroyObjPos.transform)){
			ChangeRoleState(RoleState.FightingDestroyObj);
		}
		
		// Both checks run on each call. A player within 4 units wins over the destroy target
		// because this state change comes last.
		if(NearTarget(towardPlayer, 4f)){
			ChangeRoleState(RoleState.FindingPlayer);
		}
		
	}

	protected override void PlayFindingEggAi(){
		
		if(Egg.eggTran != null){
			man.SetDestination(Egg.eggTran.position);
			if(NearTarget(Egg.eggTran)){
				ChangeRoleState(RoleState.FightingEggObj);
			}
		}

	}

	public void SetZType(ZType zt){
		zType = zt;
	}

	public ZType GetZType(){
		return zType;
	}
	
	public void SetZmb(ZMB z){
		zmb=z;
	}
	
	public ZMB GetZmb(){
		return zmb;
	}

	protected override void Killed (bool bHitHead){
		if(GameR.modeManager.curMode==GameMode.EliteMode){
			KilledEliteMode(bHitHead);
			return;
		}
		KilledZombieMode (bHitHead);
	}

	/// <summary>
	/// Damage is the current weapon's attackPower times defense, doubled for the head. For example,
	/// power 10 and defense 0.5 take 5 blood from a body hit and 10 from a head shot.
	/// </summary>
	void KilledZombieMode (bool bHitHead){
		
		if(bHitHead){
			blood -= 2 * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense ;
		}else{
			blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense ;
		}

        zbSound.ZombieHitedSound();
        CheckPlayHitAnim();

		if(blood>0){
			QDT.qdt.showEnemyBlood(blood / fullBlood);
		}else{
			RoleDie();
			ChangeRoleState(RoleState.Die);
			// Blood is clamped to 0 after death, so the bar and any later hit never show a
			// negative amount.
			blood=0;
			
			if(bHitHead){
				QDT.qdt.ShowHeadShot();
				ZombieQModeManager.headshots ++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
			}
			
			ZombieQModeManager.killedCount++;
			QDT.qdt.showEnemyBlood(0);
			// The tag change and the removal of the navigation agent take the body out of play.
			// Coins are then paid from hitedCount.
			gameObject.tag="GangstersDeath";	
			man.Stop();
			if(man){
				Destroy(man);
				man=null;
			}

            int coins = 0;

            // Zombies Mode
            coins = NumericalZombieModeManager.rewardCoins(hitedCount);
            GameManagerR.rewardCoins += coins;
            PlayerRManager.player.coins += coins;
            QDT.qdt.ShowCoins(coins);
			
			ZombieQModeManager.zombieQModeManager.CheckQZombies();

			GamePlayR.effectsManager.PlayZombieDieExplosion(headObj.position);
		}
	}
	
	/// <summary>
	/// Same damage and death steps as zombie mode, but the counters go to EliteQModeManager, which
	/// CheckQAndC checks in place of CheckQZombies.
	/// </summary>
	void KilledEliteMode (bool bHitHead){
		
		if(bHitHead){
			blood -= 2 * GameR.weaponManager.GetCurSelectWeapon().attackPower * defense ;
		}else{
			blood -= GameR.weaponManager.GetCurSelectWeapon().attackPower * defense ;
		}

        zbSound.ZombieHitedSound();
        CheckPlayHitAnim();

		if(blood>0){
			QDT.qdt.showEnemyBlood(blood / fullBlood);
		}else{
			RoleDie();
			ChangeRoleState(RoleState.Die);
			blood=0;
			
			if(bHitHead){
				QDT.qdt.ShowHeadShot();
				EliteQModeManager.headshots ++;
				GameSoundResPlayR.gameSoundResPlayR.PlayNiceSound();
			}
			
			QDT.qdt.showEnemyBlood(0);
			gameObject.tag="GangstersDeath";	
			man.Stop();
			if(man){
				Destroy(man);
				man=null;
			}
			
			EliteQModeManager.killedCount++;
            int coins = 0;

            // Zombies Mode
            coins = NumericalZombieModeManager.rewardCoins(hitedCount);
            GameManagerR.rewardCoins += coins;
            PlayerRManager.player.coins += coins;
            QDT.qdt.ShowCoins(coins);
			
			EliteQModeManager.eliteQModeManager.CheckQAndC();
			GamePlayR.effectsManager.PlayZombieDieExplosion(headObj.position);
		}
	}

	void CheckPlayHitAnim(){
		// The hit reaction plays at most once per interval. The next interval is drawn from 0 to 2
		// seconds, so quick hits may or may not stagger.
		if (Time.time - preHitTime > hitTimeInterval) {
			ChangeRoleState(RoleState.Hited);
			preHitTime = Time.time;
			hitTimeInterval = UnityEngine.Random.Range (0f, 2f);
		}
	}
	
	/// <summary>
	/// Returns the zombie to the chase after the hit animation, unless it died in the meantime.
	/// </summary>
	public void HitedComplete(){
		if(roleState != RoleState.Die){
			ChangeRoleState(RoleState.FindingPlayer);
		}
	}

	public void SetRoarTime(int start,int end){
		roarTime.x = start;
		roarTime.y = end;
	}

}
