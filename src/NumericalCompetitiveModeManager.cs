/*
 * Static stat formulas for enemies in the competitive mode, which NumericalFactory also uses for
 * hostage rescue and bomb breaking.
 */
using UnityEngine;

public class NumericalCompetitiveModeManager {

	public static float getHp(){
		return 100f;
	}
	
	public static float getAtk(){
		// The int overload of Random.Range excludes its upper bound, so attack is 2 to 9.
		return Random.Range(2,10);
	}
	
	public static float getDefense(){
		return 1;
	}
	
	
	public static int rewardCoins(int kill, int headkill, float ai){
		if(kill + headkill == 0) return 0;
		return (int)(kill * 7 + headkill * 7 * 1.2f + ai + 5 * (kill + headkill));
	}
	
	public static float getHitRate(float ai){
		// Returns a flat 0.1 until ydcount exceeds 4; after that, ai 10 gives 0.15 + 0.06 = 0.21.
		if(GameR.gameManager.ydcount <= 4) return 0.1f;
		return 0.15f + 0.006f * ai;
	}
	
	public static float getPlayerAtk(int wpIndex){
		return GameR.weaponManager.GetWeapon(wpIndex).attackPower;
	}
	
	public static float getPlayerDefense(int plevel){
		return 0f;
	}
	
	public static float getAK47AttackTimeInterval(){
		return Random.Range(0.14f, 0.2f);
	}
	
	public static float getM4AttackTimeInterval(){
		return Random.Range(0.14f, 0.2f);
	}

}
