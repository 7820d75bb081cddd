using UnityEngine;

public class NumericalHostageRescueModeManager {

	public static int[] gCount = new int[]{3,3,3,4,4,4,5,5,5};

	public static int rewardCoins(int kill, int headkill, float ai){
		return NumericalBreakBombModeManager.rewardCoins(kill, headkill, ai);
	}

	public static int getNeedRescueHostageCount(int level){
		// Cycles 1 to 3: level 3 gives 3, level 4 gives 1.
		return (level - 1) % 3 + 1;
	}

	public static int getGangstersCount(int level){
		// The 9-entry table, as break-bomb mode maps it. Level 10 gives gCount[0] = 3.
		return gCount[(level - 1) % 9];
	}

	public static int getTimeLimit(int count){
		// 20 s an enemy, as the other modes give.
		return count * 20;
	}
}
