/*
 * Writes health, defense, attack, attack interval and hit chance onto freshly spawned enemies. It
 * chooses the formula table by game mode or, for elite mode, by wave and number. The zombie
 * overload reads the selected level from ZombieQModeManager and the enemy kind from the zombie
 * itself, so SetZmb must be called before it.
 */
using UnityEngine;

public class NumericalFactory {
	public static void EquipZombieNumerical(RoleImp role){
		ZombieQ zombieQ = role as ZombieQ;
		bool bBoss = zombieQ.GetZType() == ZType.Boss;
		
		// One draw for both, so a level 20 zombie starts at full health.
		float hp = NumericalZombieModeManager.getHp(ZombieQModeManager.curSelectLevel, zombieQ.GetZmb());
		zombieQ.SetBlood(hp);
		zombieQ.SetFullBlood(hp);
		zombieQ.SetDefense(1f);
		zombieQ.SetAttackforce(NumericalZombieModeManager.getAtk(ZombieQModeManager.curSelectLevel, zombieQ.GetZmb()));
		zombieQ.SetAttackTimeInterval(1f);
		zombieQ.SetHitPlayRandom(NumericalZombieModeManager.getHitRate());
	}
	
	/// <summary>
	/// In zombie mode this overload changes nothing. The three gun modes share the competitive
	/// tables and differ only in where the ai value comes from.
	/// </summary>
	public static void EquipZombieNumerical(RoleI role, bool bZombie){
		switch(GameR.modeManager.curMode){
		case GameMode.ZombieMode:			
			break;
		case GameMode.CompetitiveMode:
		case GameMode.HostageRescue:
		case GameMode.BreakBomb:
			Terrorist terrorist = (Terrorist)role;
			terrorist.SetAttackforce(NumericalCompetitiveModeManager.getAtk());
			terrorist.SetDefense(NumericalCompetitiveModeManager.getDefense());
			terrorist.SetBlood(NumericalCompetitiveModeManager.getHp());
			if(terrorist.gtType == GUNTYPE.AK47){
				terrorist.SetAttackTimeInterval(NumericalCompetitiveModeManager.getAK47AttackTimeInterval());
			}else{	
				terrorist.SetAttackTimeInterval(NumericalCompetitiveModeManager.getM4AttackTimeInterval());
			}
			switch(GameR.modeManager.curMode){
			case GameMode.CompetitiveMode:
				// The ai must be set before SetHitPlayRandom below, which reads it back through
				// roleAi.
				terrorist.SetRoleAi(GangsterQModeManager.ai);
				break;
			case GameMode.HostageRescue:
				terrorist.SetRoleAi(HostageRescueModeManager.ai);
				break;
			case GameMode.BreakBomb:
				terrorist.SetRoleAi(BreakBombModeManager.ai);
				break;
			}
			terrorist.SetHitPlayRandom(NumericalCompetitiveModeManager.getHitRate(terrorist.roleAi));
			
			Debug.Log("gangster.hitPlayRandom:" + terrorist.hitPlayRandom);
			// Called with zero kills, rewardCoins returns 0 through its first check, so this line
			// logs 0.
			Debug.Log("rewardCoins:" + NumericalCompetitiveModeManager.rewardCoins(0,0, terrorist.roleAi));
			break;
		case GameMode.KnifeMode:
			Terrorist terroristKnife = (Terrorist)role;
			
			terroristKnife.SetAttackforce(NumericalKnifeModeManager.getAtk());
			terroristKnife.SetDefense(NumericalKnifeModeManager.getDefense());
			terroristKnife.SetBlood(NumericalKnifeModeManager.getHp());
			terroristKnife.SetAttackTimeInterval(NumericalKnifeModeManager.getAttackTimeInterval());
			
			terroristKnife.SetRoleAi(GangsterQModeManager.ai);
			// Knife mode takes its ai from GangsterQModeManager and passes it to the hit-rate
			// formula as an int.
			terroristKnife.SetHitPlayRandom(NumericalKnifeModeManager.getHitRate((int)terroristKnife.roleAi));
			
			break;
		}
	}
	
	public static void EquipZombieEliteModeNumerical(RoleI role, bool bZombie, int wave, int number){
		// Zombies get nothing here; only non-zombie roles, which must be Terrorist, get elite
		// stats.
		if(bZombie){
			
		}else{
			Terrorist terrorist = (Terrorist)role;
			terrorist.SetAttackforce(NumericalEliteModeManager.getAtk(number,wave));
			terrorist.SetDefense(1f);
			terrorist.SetBlood(NumericalEliteModeManager.getHp());
			if(terrorist.gtType == GUNTYPE.AK47){
				terrorist.SetAttackTimeInterval(NumericalEliteModeManager.getAK47AttackTimeInterval());
			}else{
				terrorist.SetAttackTimeInterval(NumericalEliteModeManager.getM4AttackTimeInterval());
			}
			terrorist.SetHitPlayRandom(NumericalEliteModeManager.getHitRateGangster());
		}
	}
}
