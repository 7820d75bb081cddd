using UnityEngine;

public class NumericalEliteModeManager {

	public static float getHp(){
		return 100f;
	}

	public static float getAtk(int number, int wave){
		// Each wave hits one harder, and each later gangster of a wave a little more: the first
		// of wave 3 gets 5, the third 5.4.
		return 2 + wave + 0.2f * number;
	}

	public static int rewardCoins(int kill, int headkill, float ai){
		return NumericalCompetitiveModeManager.rewardCoins(kill, headkill, ai);
	}

	public static float getAK47AttackTimeInterval(){
		return Random.Range(0.14f, 0.2f);
	}

	public static float getM4AttackTimeInterval(){
		return Random.Range(0.14f, 0.2f);
	}

	public static float getHitRateGangster(){
		return 0.1f;
	}
}
