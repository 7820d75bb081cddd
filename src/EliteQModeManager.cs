using UnityEngine;
using System.Collections;

/// <summary>
/// Elite rounds: waves of gangsters and zombies, each wave bigger and harder, until the player
/// falls. The next wave comes 3 s after the last role of a wave dies.
/// </summary>
public class EliteQModeManager : MonoBehaviour {

	public Transform[] gangsters;
	public Transform[] zombies;

	public static int killedCount;
	public static int headshots;

	public static EliteQModeManager eliteQModeManager;

	int curWave;
	ArrayList roles = new ArrayList();

	void Awake(){
		eliteQModeManager = this;
	}

	public void CreateQGAndZ(){
		killedCount = 0;
		headshots = 0;
		curWave = 0;
		PlayerRManager.player.shootCount = 0;
		PlayerRManager.player.shoothited = 0;
		CreateWave();
	}

	/// <summary>
	/// Wave n brings n + 1 gangsters and n zombies of level n.
	/// </summary>
	void CreateWave(){
		if(GameR.gameManager.bGameOver) return;
		GameR.gameManager.ClearAll();
		roles.Clear();
		curWave++;
		QDT.qdt.showWave("Wave " + curWave);
		Invoke("ShowWaveFinish", 3f);
		Transform[] gPoint = GangsterQModeManager.FreePoints();
		for(int i = 0; i <= curWave; i++){
			Terrorist t = GangsterQModeManager.NewGangster(gangsters, gPoint);
			NumericalFactory.EquipZombieEliteModeNumerical(t, false, curWave, i);
			roles.Add(t);
		}
		for(int i = 0; i < curWave; i++){
			Transform z = Instantiate(zombies[Random.Range(0, zombies.Length)], GangsterQModeManager.RandomPoint(gPoint).position, Quaternion.identity) as Transform;
			ZombieQ zq = z.GetComponent<ZombieQ>();
			zq.SetPlayerTag("Player");
			zq.SetTowardTag("TowardTo");
			zq.SetZType(ZType.Zombie1);
			zq.SetZmb(ZMB.Zombie);
			// EquipZombieEliteModeNumerical leaves zombies as they are: they get zombie mode's
			// numbers for a level equal to the wave.
			zq.SetBlood(NumericalZombieModeManager.getHp(curWave, ZMB.Zombie));
			zq.SetFullBlood(zq.blood);
			zq.SetAttackforce(NumericalZombieModeManager.getAtk(curWave, ZMB.Zombie));
			zq.ChangeRoleState(RoleState.FindingPlayer);
			roles.Add(zq);
		}
	}

	void ShowWaveFinish(){
		QDT.qdt.showWaveFinish();
	}

	/// <summary>
	/// Called on each kill; the last kill of a wave brings the next.
	/// </summary>
	public void CheckQAndC(){
		foreach(RoleImp r in roles){
			if(r != null && r.roleState != RoleState.Die) return;
		}
		Invoke("CreateWave", 3f);
	}
}
