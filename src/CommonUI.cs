/*
 * Shows PlayerRManager.player.coins in its label on Start and whenever UpdateCommon is called.
 */
using UnityEngine;

/// <summary>
/// The menu's coins label.
/// </summary>
public class CommonUI : MonoBehaviour {
	public static CommonUI commonUIScript;
	public UILabel coins;

	void Awake() {
		commonUIScript = this;
	}

	void Start() {
		UpdateCommon();
	}

	public void UpdateCommon() {
		coins.text = "" + PlayerRManager.player.coins;
	}
}
