using UnityEngine;

/// <summary>
/// Break-bomb rounds: gangsters, bombs and time from NumericalBreakBombModeManager for
/// curSelectLevel. Defusing every bomb wins; PlayUI's clock ends the round when time is out.
/// </summary>
public class BreakBombModeManager : MonoBehaviour {

	public Transform[] gangsters;
	public Transform bomb;

	public static int curSelectLevel = 1;
	public static int ai = 10;
	public static int killedCount;
	public static int gangstersCount;
	public static int headshots;
	public static int hasBreakedBombCount;
	public static int needBreakBombCount;
	public static float timeLimit;
	public static float playTime;

	public static BreakBombModeManager breakBombModeManager;

	void Awake(){
		breakBombModeManager = this;
	}

	public void CreateQGangsters(){
		gangstersCount = NumericalBreakBombModeManager.getGangstersCount(curSelectLevel);
		needBreakBombCount = NumericalBreakBombModeManager.getNeedBreakBombCount(curSelectLevel);
		timeLimit = NumericalBreakBombModeManager.getTimeLimit(curSelectLevel);
		killedCount = 0;
		headshots = 0;
		hasBreakedBombCount = 0;
		PlayerRManager.player.shootCount = 0;
		PlayerRManager.player.shoothited = 0;
		Transform[] gPoint = GangsterQModeManager.FreePoints();
		for(int i = 0; i < gangstersCount; i++){
			NumericalFactory.EquipZombieNumerical(GangsterQModeManager.NewGangster(gangsters, gPoint), false);
		}
		for(int i = 0; i < needBreakBombCount; i++){
			Instantiate(bomb, GangsterQModeManager.RandomPoint(gPoint).position, Quaternion.identity);
		}
		// The clock reads playTime at once, so it is set before the clock starts.
		playTime = Time.time;
		PlayUI.playUIScript.StartShowTime();
	}

	/// <summary>
	/// A bomb's Breaked message, passed on by the bomb.
	/// </summary>
	public void Breaked(){
		hasBreakedBombCount++;
		PlayUI.playUIScript.updatePlayData();
		if(hasBreakedBombCount >= needBreakBombCount) GangsterQModeManager.Win();
	}
}
