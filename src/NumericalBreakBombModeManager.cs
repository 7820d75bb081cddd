/*
 * Static stat and reward formulas for enemies and level setup in the bomb-breaking mode, read by
 * other classes.
 */
using UnityEngine;

public class NumericalBreakBombModeManager : MonoBehaviour {

	public static int[] gCount = new int[]{4,4,4,5,5,5,7,7,7};
	
	public static float getHp(){
		return 100f;
	}
	
	public static float getAtk(){
		return Random.Range(5,20);
	}
	
	public static float getDefense(){
		return 1;
	}
	
	
	public static int rewardCoins(int kill, int headkill, float ai){
		if(kill + headkill == 0) return 0;
		// Example: 2 kills, 1 headshot and ai 10 give 14 + 8.4 + 10 + 15 = 47.4, truncated to 47.
		return (int)(kill * 7 + headkill * 7 * 1.2f + ai + 5 * (kill + headkill));
	}
	
	public static float getHitRate(float ai){
		if(GameR.gameManager.ydcount <= 1) return 0.1f;
		return 0.15f + 0.006f * ai;
	}
	
	public static float getPlayerAtk(int wpIndex){
		return GameR.weaponManager.GetWeapon(wpIndex).attackPower;
	}
	
	public static float getPlayerDefense(int plevel){
		return 0f;
	}
	
	public static float getAK47AttackTimeInterval(){
		return 0.1173333f;
	}
	
	public static float getM4AttackTimeInterval(){
		return 0.066f;
	}
	
	public static int getNeedBreakBombCount(int level){
		int remainder = level % 6;
		// Counts cycle from 1 to 5, with multiples of 6 mapped to 5: level 6 needs 5 and level 7
		// needs 1.
		if(remainder == 0) remainder = 5;
		return remainder;
	}
	
	public static int getGangstersCount(int level){
		int remainder = level %9;
		// Multiples of 9 map to 9, so the index into gCount runs from 0 to 8; level 10 reads
		// gCount[0], which is 4.
		if(remainder == 0) remainder = 9;
		if(remainder > 9) remainder = 9;
		
		return gCount[remainder - 1];
	}
	
	public static int getTimeLimit(int level){
		return getGangstersCount(level) * 20;
	}
}
