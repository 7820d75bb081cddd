using UnityEngine;

public class NumericalKnifeModeManager {

	public static float getHp(){
		return 100f;
	}

	public static float getAtk(){
		// Integer Range gives 5 to 14 a stab.
		return Random.Range(5,15);
	}

	public static float getDefense(){
		return 1;
	}

	public static int rewardCoins(int kill, int headkill, float ai){
		if(kill + headkill == 0) return 0;
		// Knife kills pay double the competitive rate.
		return 2 * NumericalCompetitiveModeManager.rewardCoins(kill, headkill, ai);
	}

	public static float getAttackTimeInterval(){
		return 1f;
	}

	public static float getHitRate(int ai){
		// A stab hits one time in three at ai 0 and always at ai 100 and above.
		if(ai >= 100) return 1f;
		return 0.3f + 0.007f * ai;
	}
}
