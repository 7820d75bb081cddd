/*
 * ShowMenu sets the state to MODE, shows the menu and refreshes the coins label.
 */
using UnityEngine;

/// <summary>
/// The menu's main panel.
/// </summary>
public class MenuFps1 : MonoBehaviour {
	public static MenuFps1 menuScript;
	public GameObject menu;

	void Awake() {
		menuScript = this;
	}

	public void ShowMenu() {
		GameR.SetGameState(GameState.MODE);
		menu.SetActive(true);
		CommonUI.commonUIScript.UpdateCommon();
	}
}
