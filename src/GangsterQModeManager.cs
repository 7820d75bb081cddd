using UnityEngine;

/// <summary>
/// Competitive, sniper and knife rounds: eCount gangsters with the menu's ai. Killing them all
/// wins. Also holds what the other gangster modes share: spawn points, a new gangster, the win.
/// </summary>
public class GangsterQModeManager : MonoBehaviour {

	public Transform[] gangsters;

	// Set on the menu (Add/Reduce, the AI slider); never below 2.
	public static int eCount = 2;
	public static int ai = 10;
	public static int killedCount;
	public static int gangstersCount;
	public static int headshots;

	public static GangsterQModeManager gangsterQModeManager;

	void Awake(){
		gangsterQModeManager = this;
	}

	public void CreateQGangsters(){
		if(eCount < 2) eCount = 2;
		gangstersCount = eCount;
		killedCount = 0;
		headshots = 0;
		PlayerRManager.player.shootCount = 0;
		PlayerRManager.player.shoothited = 0;
		Transform[] gPoint = FreePoints();
		for(int i = 0; i < gangstersCount; i++){
			Terrorist t = NewGangster(gangsters, gPoint);
			// NumericalFactory sets no ai in sniper mode, so it is set here for all three modes.
			t.SetRoleAi(ai);
			NumericalFactory.EquipZombieNumerical(t, false);
		}
	}

	public void CheckQGangsters(){
		if(killedCount >= gangstersCount) Invoke("ShowGameOverDelay", 1.0f);
	}

	void ShowGameOverDelay(){
		Win();
	}

	/// <summary>
	/// Ends the round as won, unless it has already ended (a time-out or the player's death).
	/// </summary>
	public static void Win(){
		if(GameR.gameManager.bGameOver) return;
		GameR.gameManager.SetbGameOver(true);
		GameR.gameManager.SetbWin(true);
		OverUI.overUIScript.ShowGameOver(0);
	}

	/// <summary>
	/// The current map's FreePoint and its children, as ZombieQModeManager spawns.
	/// </summary>
	public static Transform[] FreePoints(){
		GameObject genPoint = GameObject.FindGameObjectWithTag("GenerateGangstersPoints");
		return genPoint.transform.FindChild("Map" + GameR.mapManager.GetCurMapIndex()).FindChild("FreePoint").GetComponentsInChildren<Transform>();
	}

	public static Transform RandomPoint(Transform[] points){
		return points[Random.Range(0, points.Length)];
	}

	public static Terrorist NewGangster(Transform[] prefabs, Transform[] points){
		Transform g = Instantiate(prefabs[Random.Range(0, prefabs.Length)], RandomPoint(points).position, Quaternion.identity) as Transform;
		Terrorist t = g.GetComponent<Terrorist>();
		t.SetPlayerTag("Player");
		t.SetTowardTag("TowardTo");
		t.ChangeRoleState(RoleState.FindingPlayer);
		return t;
	}
}
