/*
 * Runs a zombie-mode level as a chain of waves fed by the prefab arrays. CreateQZombies resets the
 * shared static counters and derives the totals of regular, medium and boss enemies from the
 * selected level. It also sets the crystal's health and spawns the first wave. After that,
 * CheckQZombies, called from outside, schedules the next CreateQZ or the win screen once every
 * listed enemy is dead. This class only resets killedCount, so the wave tiers and the win test
 * rely on other code counting kills.
 */
using UnityEngine;
using System.Collections;

public class ZombieQModeManager : MonoBehaviour {
	
	public Transform[] zombies1;
	public Transform[] zombies2;
	public Transform[] bosss;
	
	public static GameObject bothPos;
	public static GameObject destroyObjPos;
	
	public static int zombiesCount;
	public static int curWave;
	int zCountOneWave;
	public static int headshots;
	public static int killedCount;

	public Transform bothEffect;
	public Transform destroyEffect;
	
	public static int curSelectLevel = 1;

	public static float playTime;
	public static float timeLimit;
	
	public static int bossCount;
	public static int mediumBossCount;
	
	public static float crystalBlood = 100f;
	public static float fullCrystalBlood = 100f;
	
	public static ZombieQModeManager zombieQModeManager;
	
	ArrayList zombiesList = new ArrayList();
	// Use this for initialization
	void Awake(){
		zombieQModeManager = this;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	
	/// <summary>
	/// Entries that are null, or destroyed objects that Unity's overloaded == treats as null, are
	/// skipped rather than counted as alive.
	/// </summary>
	public void CheckQZombies(){

		int count = 0;
		for(int i = 0; i < zombiesList.Count; i ++){
			ZombieQ zombieQ = zombiesList[i] as ZombieQ;
			if(zombieQ == null) continue;
			if(zombieQ.roleState != RoleState.Die) count ++;
		}
		if(count <= 0){ 
			// Invoke looks the method up by name, so renaming ShowGameOverDelay or CreateQZ breaks
			// these delayed calls.
			if(killedCount >= zombiesCount + bossCount + mediumBossCount){
				Invoke("ShowGameOverDelay", 1.0f);
			}else{
				Invoke("CreateQZ", 3.0f);
			}
		}
	}
	public void ShowGameOverDelay(){
		GameR.gameManager.SetbGameOver(true);
		GameR.gameManager.SetbWin(true);
		OverUI.overUIScript.ShowGameOver(0);
	}
	
	public void CreateQZombies(){
		zombiesList.Clear();
		
		GameManagerR.rewardCoins = 0;
		
		zombiesCount = NumericalZombieModeManager.getEnemyCountUnBoss(curSelectLevel);
		bossCount = NumericalZombieModeManager.getEnemyCountBoss(curSelectLevel);
		mediumBossCount = NumericalZombieModeManager.getEnemyCountMediumBoss(curSelectLevel);
		timeLimit = NumericalHostageRescueModeManager.getTimeLimit(zombiesCount + bossCount + mediumBossCount);
		
		playTime = Time.time;
		PlayUI.playUIScript.StartShowTime();
		
		PlayerRManager.player.shootCount = 0;
		PlayerRManager.player.shoothited = 0;

		curWave = 0;
		zCountOneWave = 0;
		headshots = 0;
		killedCount = 0;

		//create crystal
		crystalBlood = 100 + NumericalZombieModeManager.getPlayerDefense(PlayerRManager.player.level, curSelectLevel);
		fullCrystalBlood = crystalBlood;
		
		CreateQZ();
	}
	/// <summary>
	/// Each wave spawns one tier only: regular zombies until kills reach zombiesCount, then medium
	/// bosses until kills reach that plus mediumBossCount, then bosses. For level 3 (3 regular, 3
	/// medium, 1 boss), if each death adds a kill, the waves hold 3 zombies, then 3 medium bosses,
	/// then 1 boss, and the win screen follows.
	/// </summary>
	private void CreateQZ(){
		GameR.gameManager.ClearAll();
				
		curWave++;
		QDT.qdt.ShowRounds("" + curWave);
		zCountOneWave = NumericalZombieModeManager.getZombieCount(curWave, ZMB.Zombie, curSelectLevel);

		GameObject genPoint = GameObject.FindGameObjectWithTag("GenerateGangstersPoints");
		Transform refPoint = genPoint.transform.FindChild("Map"+GameR.mapManager.GetCurMapIndex()).FindChild("FreePoint");
		// GetComponentsInChildren includes the FreePoint transform itself, so its own position is
		// also a spawn candidate.
		Transform[] gPoint = refPoint.GetComponentsInChildren<Transform>();
		
		// Once kills reach zombiesCount, left drops to zero or below and no regular zombies spawn,
		// which opens the medium-boss branch.
		int left = zombiesCount - killedCount;
		int genCount;
		if(zCountOneWave <= left){
			genCount = zCountOneWave;
		}else{
			genCount = left;
		}
	
		// The prefab choice cycles with the level as (level - 1) % Length, so with three prefabs
		// level 4 uses index 0 again.
		int zombieIndex = NumericalZombieModeManager.getZombieType(curSelectLevel, zombies1.Length);
		for (int i = 0; i < genCount; i++)
		{	
			Transform gClone = Instantiate(zombies1[zombieIndex],gPoint[Random.Range(0, gPoint.Length)].position,Quaternion.identity) as Transform;
			ZombieQ zombie = gClone.GetComponent<ZombieQ>();
			
			zombie.SetRoarTime(7, 15);
			zombie.SetPlayerTag("Player");
			zombie.SetTowardTag("TowardTo");
			zombie.SetZType(ZType.Zombie1);
			zombie.SetZmb(ZMB.Zombie);
			NumericalFactory.EquipZombieNumerical(zombie);
			zombie.ChangeRoleState(RoleState.FindingPlayer);
			zombiesList.Add(zombie);
		}
		int count = 1;
		if(genCount <= 0){
			zCountOneWave = NumericalZombieModeManager.getZombieCount(curWave, ZMB.MediumBoss, curSelectLevel);
			left = zombiesCount + mediumBossCount - killedCount;
			if(zCountOneWave <= left){
				count = zCountOneWave;
			}else{
				count = left;
			}
	
			int mediumBossIndex = NumericalZombieModeManager.getMediumBoss(curSelectLevel, zombies2.Length);
			for (int i = 0; i < count; i++)
			{	
				Transform gClone = Instantiate(zombies2[mediumBossIndex],gPoint[Random.Range(0, gPoint.Length)].position,Quaternion.identity) as Transform;
				ZombieQ zombie = gClone.GetComponent<ZombieQ>();
				
				zombie.SetRoarTime(7, 15);
				zombie.SetPlayerTag("Player");
				zombie.SetTowardTag("TowardTo");
				zombie.SetZType(ZType.Zombie2);
				zombie.SetZmb(ZMB.MediumBoss);
				NumericalFactory.EquipZombieNumerical(zombie);
				zombie.ChangeRoleState(RoleState.FindingPlayer);
				zombiesList.Add(zombie);
			}
			int bCount = 0;
			if(count <= 0){
				// The warning appears only on waves that reach the boss tier.
				QDT.qdt.ShowWarning();
				zCountOneWave = NumericalZombieModeManager.getZombieCount(curWave, ZMB.Boss, curSelectLevel);
				left = zombiesCount + mediumBossCount + bossCount - killedCount;
				if(zCountOneWave <= left){
					bCount = zCountOneWave;
				}else{
					bCount = left;
				}
		
				int bossIndex = NumericalZombieModeManager.getBoss(curSelectLevel, bosss.Length);
				for (int i = 0; i < bCount; i++)
				{	
					Transform gClone = Instantiate(bosss[bossIndex],gPoint[Random.Range(0, gPoint.Length)].position,Quaternion.identity) as Transform;
					ZombieQ zombie = gClone.GetComponent<ZombieQ>();
					
					zombie.SetRoarTime(1, 4);
					zombie.SetPlayerTag("Player");
					zombie.SetTowardTag("TowardTo");
					zombie.SetZType(ZType.Boss);
					zombie.SetZmb(ZMB.Boss);
					NumericalFactory.EquipZombieNumerical(zombie);
					zombie.SetReachTargetDistance(2.5f);
					zombie.ChangeRoleState(RoleState.FindingPlayer);
					zombiesList.Add(zombie);
				}
			}
		}
	}
	
	/// <summary>
	/// Spawns bosss[0] at a random free point. With even odds from the int Random.Range, it either
	/// starts chasing the player or walks randomly.
	/// </summary>
	private void CreateOneBoss(){
		GameObject genPoint = GameObject.FindGameObjectWithTag("GenerateGangstersPoints");
		Transform[] gPoint = genPoint.transform.FindChild("Map"+GameR.mapManager.GetCurMapIndex()).FindChild("FreePoint").GetComponentsInChildren<Transform>();
		
		Transform gClone = Instantiate(bosss[0],gPoint[Random.Range(0, gPoint.Length)].position,Quaternion.identity) as Transform;
		ZombieQ zombieQ = gClone.GetComponent<ZombieQ>();
				
		zombieQ.SetRoarTime(1, 4);
		zombieQ.SetPlayerTag("Player");
		zombieQ.SetTowardTag("TowardTo");
		zombieQ.SetZType(ZType.Boss);
		zombieQ.SetZmb(ZMB.Boss);
		zombieQ.SetReachTargetDistance(2.5f);
		if(Random.Range(0,2) == 0) zombieQ.ChangeRoleState(RoleState.FindingPlayer);
		else zombieQ.ChangeRoleState(RoleState.RandomWalk);
		zombiesList.Add(zombieQ);
	}
	
}
