/*
 * Shows a paid gift-pack popup and grants its contents. ShowGiftUI does nothing if the player has
 * the gift flag or any of the four gift guns. Otherwise it saves the game state, switches to GIFT
 * and plays the scale tween. "Close" restores the saved state. "Get" starts a payment that calls
 * getGiftRet3 on this object by name. That method unlocks and equips the guns, adds coins and
 * props, then restores the state.
 */
using UnityEngine;

public class GiftUI : MonoBehaviour {

	/// <summary>
	/// With no initializer, this field holds the enum's zero value.
	/// </summary>
	private GUNS gift3_gun1;
	private GUNS gift3_gun2 = GUNS.M4A1;
	private GUNS gift3_gun3 = GUNS.MP5;
	private GUNS gift3_gun4 = GUNS.AWP2;
	public GameObject giftUI;
	public TweenScale giftScale;
	private GameState preState;
	public static GiftUI giftUIScript;
	public GameObject[] liBaoObj;
	bool bShowLiBao = true;

	// Use this for initialization
	void Start () {
		giftUIScript = this;
		giftUI.SetActive(false);
		// The popup opens at start unless the game is in MODE state.
		if (GameR.gameState != GameState.MODE) {
			giftUIScript.ShowGiftUI();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The ownership check runs every frame until it first succeeds; then the gift entry
		// objects are hidden and the check stops.
		if (bShowLiBao) {
			if (PlayerRManager.player.bGift3 || GameR.weaponManager.GetWeapon((int)gift3_gun1).active
				|| GameR.weaponManager.GetWeapon((int)gift3_gun2).active || GameR.weaponManager.GetWeapon((int)gift3_gun3).active
				|| GameR.weaponManager.GetWeapon((int)gift3_gun4).active) {
				for (int i=0;i<liBaoObj.Length;i++) {
					liBaoObj[i].SetActive(false);
				}
				bShowLiBao = false;
			}	
		}
	}
	
	public void ShowGiftUI() {
		if (PlayerRManager.player.bGift3 || GameR.weaponManager.GetWeapon((int)gift3_gun1).active
			|| GameR.weaponManager.GetWeapon((int)gift3_gun2).active || GameR.weaponManager.GetWeapon((int)gift3_gun3).active
			|| GameR.weaponManager.GetWeapon((int)gift3_gun4).active) {
			return;	
		}
		// The state must be saved before switching to GIFT, because both Close and getGiftRet3
		// restore this value.
		preState = GameR.gameState;
		GameR.SetGameState(GameState.GIFT);
		
		giftUI.SetActive(true);
		giftScale.ResetToBeginning();
        giftScale.PlayForward();
		
	}
	
	
	public void GiftBtnResponse() {
		// The pressed button is identified by the name left in BtnClick.btnname.
		string btnclick = BtnClick.btnname;
		if ("Close".Equals(btnclick)) {
			giftUI.SetActive(false);
			GameR.SetGameState(preState);
		}
		else if ("Get".Equals(btnclick)) {
			// The purchase result comes back by a message to this GameObject's name, so the method
			// name passed here must match getGiftRet3.
			GameR.purchase.Pay("gift3", gameObject.name, "getGiftRet3");
		}
	}
	
	public void getGiftRet3() {
		PlayerRManager.player.setGift3(true);
		GameR.weaponManager.GetWeapon((int)gift3_gun1).setActive(true, false);
		GameR.weaponManager.GetWeapon((int)gift3_gun2).setActive(true, false);
		GameR.weaponManager.GetWeapon((int)gift3_gun3).setActive(true, false);
		GameR.weaponManager.GetWeapon((int)gift3_gun4).setActive(true, false);
		GameR.weaponManager.EquipeGun((int)gift3_gun2);
		GameR.weaponManager.EquipeGun((int)gift3_gun3);
		GameR.weaponManager.EquipeGun((int)gift3_gun1);
		GameR.weaponManager.EquipeGun((int)gift3_gun4);
		
		//送钱
		PlayerRManager.player.setCoins(PlayerRManager.player.coins + 20000);

		//送闪光雷
		PropR prop = GameR.propManager.getGrenade((int)GRENADE.STUNGRENADE);
		prop.setCount(prop.count + 10, false);
		GameR.propManager.setCurSelectedGrenade((int)GRENADE.STUNGRENADE);
	
		//送手雷
		prop = GameR.propManager.getGlove((int)GLOVE.FIRERGLOVE);
		prop.setCount(prop.count + 5, false);
		GameR.propManager.setCurSelectedGlove((int)GLOVE.FIRERGLOVE);

		//送急救包
		prop = GameR.propManager.getMedical();
		prop.setCount(prop.count + 10, false);
		
		//送催泪弹
		prop = GameR.propManager.getDecoy();
		prop.setCount(prop.count + 10, false);
		
		ShowMessage.msg.showMsg(GameStringR.getGift3Success);
		giftUI.SetActive(false);
		GameR.SetGameState(preState);
	
		// Coins and props have changed, so the shared UI is refreshed last.
		CommonUI.commonUIScript.UpdateCommon();

	}
}
