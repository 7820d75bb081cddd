/*
 * Static formulas for zombie mode: enemy health and attack by level and kind, per-level enemy
 * counts, wave sizes, coin rewards and the player's defense bonus.
 */
using UnityEngine;

public class NumericalZombieModeManager {

	public static float getHp(int level, ZMB zmb){
		// Health grows linearly up to level 20, then stays at that level's value with ±20%
		// randomness. A level 5 zombie has 165; a zombie at level 20 or above has 528 to 792.
		if(level >= 20) level = 20;
		float hp = 0;
		switch(zmb){
		case ZMB.Zombie:
			hp = 30 * (level + 0.1f * level);
			break;
		case ZMB.MediumBoss:
			hp = 30 * (level + 0.1f * level);
			break;
		case ZMB.Boss:
			hp = 100 * (level + 0.1f * level);
			break;
		}
		if(level >= 20){
			hp = Random.Range(0.8f * hp, 1.2f * hp);
		}
		
		return hp;
	}
	
	public static int rewardCoins(int hitedCount){
		WeaponR curWeapon = GameR.weaponManager.GetCurSelectWeapon();
		GUNS weapontype = (GUNS)GameR.weaponManager.getCurSelectedGun();
		// A bomb pays a flat 60. Other weapons pay the per-bullet clip price times hits, times 1.3
		// in zombie mode and 2 otherwise: a 30-coin clip of 30 bullets with 10 hits gives 13.
		if(weapontype == GUNS.BOMB){
			return 60;
		}
		
		Debug.Log("hitedCount:" + hitedCount);
		Debug.Log("PRICE:"+((float)curWeapon.clipPrice / (float)curWeapon.bulletsPerClip));
		float result = 0f;
		if(GameR.modeManager.curMode == GameMode.ZombieMode)
			result = ((float)curWeapon.clipPrice / (float)curWeapon.bulletsPerClip) * hitedCount * 1.3f;
		else
			result = ((float)curWeapon.clipPrice / (float)curWeapon.bulletsPerClip) * hitedCount * 2f;
		Debug.Log("rewardCoins:" + result);
		return (int)result;
	}
	
	public static float getAtk(int level, ZMB zmb){
		float atk = 0;
		switch(zmb){
		case ZMB.Zombie:
			atk = 3 * (level + 0.2f * level) / 2;
			break;
		case ZMB.MediumBoss:
			atk = 6 * (level + 0.2f * level) / 2;
			break;
		case ZMB.Boss:
			atk = 6 * (level + 0.2f * level) / 2;
			break;
		}
		return atk;
	}
	
	public static int getEnemyCountUnBoss(int level){
		// Counts rise by 3 every three levels and repeat every 20: level 3 gives 3, level 7 gives
		// 9, and levels 20 and 21 give 3.
		if(level <= 2) return 1;
		level = level % 20;
		return (((level - 1) / 3) * 3) + 3;
	}

	public static int getEnemyCountMediumBoss(int level){
		if(level <= 2) return 1;
		level = level % 20;
		return (((level-1) / 3) * 3) + 3;
	}
	
	public static int getEnemyCountBoss(int level){
		// Every tenth level has 2 bosses, levels ending in 1 have none, and all others have 1.
		level = level % 10;
		switch(level){
		case 0: return 2;
		case 1: return 0;
		default: return 1;
		}
	}
	
	public static int needCoinsUpgrade(int plevel){
		return (5 + plevel * 6 + 50) * 50;
	}
	
	public static float getHitRate(){
		return 1f;
	}
	
	public static int getZombieCount(int wave, ZMB zmb, int level){
		
		switch(zmb){
		// Upper bounds are exclusive, so zombies come 3 to 5 at a time, medium bosses 4 or 5, and
		// bosses 3 or 4.
		case ZMB.Zombie:
			return Random.Range(3,6);
		case ZMB.MediumBoss:
			return Random.Range(4,6);
		case ZMB.Boss:
			return Random.Range(3,5);
		}
		return 1;
	}
	
	public static float getPlayerAtk(int wpIndex){
		return GameR.weaponManager.GetWeapon(wpIndex).attackPower;
	}
	
	public static int getZombieType(int level, int tCount){
		return (level - 1) % tCount;
	}
	
	public static int getMediumBoss(int level, int tCount){
		return (level - 1) % tCount;
	}
	
	public static int getBoss(int level, int tCount){
		return (level - 1) % tCount;
	}
	
	public static int getTimeLimit(int zombiecount){
		return zombiecount * 20;
	}
	
	public static float getPlayerDefense(int plevel, int curlevel){
		if(plevel == 0) return 0f;
		Debug.Log("Player Defense:" + (7 * (plevel * 0.2f + plevel) * 5) * (curlevel * 1f / plevel));
		// The base is 42 per player level. A player above the current level is scaled down to 42
		// per current level, so player level 5 on level 3 gets 126.
		if(plevel > curlevel){
			return (7 * (plevel * 0.2f + plevel) * 5) * (curlevel * 1f / plevel); 

		}else{
			return 7 * (plevel * 0.2f + plevel) * 5;
		}
	}
}
