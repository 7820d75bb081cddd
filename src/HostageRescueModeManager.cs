using UnityEngine;

/// <summary>
/// Hostage-rescue rounds: gangsters, hostages and time from NumericalHostageRescueModeManager
/// for curSelectLevel. Rescuing every hostage wins; PlayUI's clock ends the round when time is out.
/// </summary>
public class HostageRescueModeManager : MonoBehaviour {

	public Transform[] gangsters;
	public Transform hostage;

	public static int curSelectLevel = 1;
	public static int ai = 10;
	public static int killedCount;
	public static int gangstersCount;
	public static int headshots;
	public static int hasRescueHostageCount;
	public static int needRescueHostageCount;
	public static float timeLimit;
	public static float playTime;

	public static HostageRescueModeManager hostageRescueModeManager;

	void Awake(){
		hostageRescueModeManager = this;
	}

	public void CreateQGangsters(){
		gangstersCount = NumericalHostageRescueModeManager.getGangstersCount(curSelectLevel);
		needRescueHostageCount = NumericalHostageRescueModeManager.getNeedRescueHostageCount(curSelectLevel);
		timeLimit = NumericalHostageRescueModeManager.getTimeLimit(gangstersCount);
		killedCount = 0;
		headshots = 0;
		hasRescueHostageCount = 0;
		PlayerRManager.player.shootCount = 0;
		PlayerRManager.player.shoothited = 0;
		Transform[] gPoint = GangsterQModeManager.FreePoints();
		for(int i = 0; i < gangstersCount; i++){
			NumericalFactory.EquipZombieNumerical(GangsterQModeManager.NewGangster(gangsters, gPoint), false);
		}
		for(int i = 0; i < needRescueHostageCount; i++){
			Instantiate(hostage, GangsterQModeManager.RandomPoint(gPoint).position, Quaternion.identity);
		}
		playTime = Time.time;
		PlayUI.playUIScript.StartShowTime();
	}

	/// <summary>
	/// A hostage's Rescued message, passed on by the hostage.
	/// </summary>
	public void Rescued(){
		hasRescueHostageCount++;
		PlayUI.playUIScript.updatePlayData();
		if(hasRescueHostageCount >= needRescueHostageCount) GangsterQModeManager.Win();
	}
}
