using UnityEngine;

/// <summary>
/// The recommended weapon panel: shows a weapon not yet owned; TJBuyBtn buys it with coins and
/// switches to it, TJCloseBtn goes back to the round.
/// </summary>
public class TJWpUI : MonoBehaviour {
	public static TJWpUI tJWpUIScript;
	public GameObject tjWpUI;
	public UISprite wpSprite;
	public UILabel wpName;
	public UILabel price;
	int wp;
	GameState preState;

	void Awake () {
		tJWpUIScript = this;
		tjWpUI.SetActive(false);
	}

	public void ShowRecommandWp (int weapon) {
		if(weapon > 10)
			return;
		wp = weapon;
		WeaponR w = GameR.weaponManager.GetWeapon(wp);
		wpSprite.spriteName = w.spriteName;
		wpName.text = w.name;
		price.text = "" + w.price;
		preState = GameR.gameState;
		GameR.SetGameState(GameState.WEAPON);
		tjWpUI.SetActive(true);
	}

	void Close () {
		tjWpUI.SetActive(false);
		GameR.SetGameState(preState);
		// Leaving GAMEPLAY stopped the round's clock.
		if(preState == GameState.GAMEPLAY)
			PlayUI.playUIScript.StartShowTime();
	}

	public void TJWpBtnResponse () {
		string bname = BtnClick.btnname;
		if("TJBuyBtn".Equals(bname)) {
			WeaponR w = GameR.weaponManager.GetWeapon(wp);
			if(Shop.Buy(1, w.price) == 0)
				return;
			w.setActive(true, false);
			GameR.weaponManager.EquipeGun(wp);
			Close();
			PlayUI.playUIScript.UnlockWeaponCallback();
		} else if("TJCloseBtn".Equals(bname)) {
			Close();
		}
	}
}
