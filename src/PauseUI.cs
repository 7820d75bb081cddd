using UnityEngine;

/// <summary>
/// The pause panel: the Pause button or Escape opens it; Resume goes on with the round, BackMenu
/// returns to the menu scene.
/// </summary>
public class PauseUI : MonoBehaviour {
	public static PauseUI pauseUIScript;
	public GameObject pauseUI;

	void Awake () {
		pauseUIScript = this;
		pauseUI.SetActive(false);
	}

	public void ShowQPause () {
		if(GameR.gameState == GameState.PAUSE) {
			Resume();
		} else if(GameR.gameState == GameState.GAMEPLAY) {
			GameR.SetGameState(GameState.PAUSE);
			Time.timeScale = 0;
			pauseUI.SetActive(true);
		}
	}

	void Resume () {
		pauseUI.SetActive(false);
		Time.timeScale = 1;
		GameR.SetGameState(GameState.GAMEPLAY);
		// Leaving GAMEPLAY stopped the round's clock.
		PlayUI.playUIScript.StartShowTime();
	}

	public void PauseBtnResponse () {
		string bname = BtnClick.btnname;
		if("Resume".Equals(bname)) {
			Resume();
		} else if("BackMenu".Equals(bname)) {
			Time.timeScale = 1;
			Application.LoadLevel(0);
		}
	}
}
