using UnityEngine;

/// <summary>
/// The map scene's root on the "Games" object: holds the scene's resources and managers for the
/// other scripts, hands the thrown props their prefabs and starts the round.
/// </summary>
public class GamePlayR : MonoBehaviour {
	public static GameResR gameRes;
	public static EffectsManagerR effectsManager;
	public static MoveR move;
	public static GameSoundResPlayR gameSoundResPlay;

	void Awake () {
		gameRes = GetComponent<GameResR>();
		effectsManager = GetComponent<EffectsManagerR>();
		move = GetComponent<MoveR>();
		gameSoundResPlay = GetComponent<GameSoundResPlayR>();
		GameR.propManager.getDecoy().pref = gameRes.decoy;
		// The grenade thrown is the one held in the grenade slot's hand model.
		GameObject grenade = gameRes.weapons[(int)GUNS.BOMB].transform.FindChild("grenade").gameObject;
		for(int i = 0; i <= (int)GRENADE.STUNGRENADE; i++)
			GameR.propManager.getGrenade(i).pref = grenade;
	}

	void Start () {
		GameR.gameManager.StartGame();
	}
}
