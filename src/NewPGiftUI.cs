/*
 * Shows a gift panel and swaps the game state to NEWPGIFT while it is open, keeping the earlier
 * state to restore on close. "Get" starts a payment whose callback, getNewPGiftRet, grants the
 * gift, marks it claimed and refreshes the menu or in-game UI.
 */
using UnityEngine;

public class NewPGiftUI : MonoBehaviour {
	public GameObject newpGiftUI;
	public TweenScale newpGiftScale;
	/// <summary>
	/// Set only when the panel opens, so a close without an earlier open restores the field's
	/// default state.
	/// </summary>
	private GameState preState;
	public static NewPGiftUI newpGiftUIScript;
	public GameObject libaoObj;
	private bool bShowLiBao=true;
	// Use this for initialization
	void Start () {
		newpGiftUI.SetActive (false);
		newpGiftUIScript = this;
	}
	
	// Update is called once per frame
	void Update () {
		// Once the claimed flag is seen, the check stops running each frame.
		if(bShowLiBao){
			if(PlayerRManager.player.bGift1){
				bShowLiBao=false;
				libaoObj.SetActive(false);
			}
		}
	}
	
	public void ShowNewPGiftUI(bool bShow){
		if(bShow){
			// If the gift is already claimed, nothing opens and preState is left as it was.
			if(PlayerRManager.player.bGift1){
				return;
			}
			preState=GameR.gameState;
			GameR.SetGameState(GameState.NEWPGIFT);
			newpGiftUI.SetActive(true);
			// Resetting first lets the scale-in replay on every opening.
			newpGiftScale.ResetToBeginning();
			newpGiftScale.PlayForward();
		}else{
			GameR.SetGameState(preState);
			newpGiftUI.SetActive(false);
			// Leaving GAMEPLAY stopped the round's clock.
			if(GameR.gameState==GameState.GAMEPLAY)
				PlayUI.playUIScript.StartShowTime();
		}
	}
	
	public void NewPGiftBtnResponse(){
		string btn=BtnClick.btnname;
		if("Close".Equals(btn)){
			ShowNewPGiftUI(false);
		}else if("Get".Equals(btn)){//领取
			// The result callback is named by string on this GameObject, so renaming
			// getNewPGiftRet would break the link.
			GameR.purchase.Pay("newpgift",gameObject.name,"getNewPGiftRet");
		}
	}
	
	public void getNewPGiftRet(){//领取回调
		libaoObj.SetActive(false);
		PlayerRManager.player.setGift1(true);
		
			GameR.weaponManager.GetWeapon((int)GUNS.AK47GOLD).setActive(true,false);
			GameR.weaponManager.EquipeGun((int)GUNS.AK47GOLD);
			PlayerRManager.player.setCurSelectedGun((int)GUNS.AK47GOLD);
			// Adds 5000 to the current balance, for example 1200 becomes 6200.
			PlayerRManager.player.setCoins(PlayerRManager.player.coins+5000);
			PropR pr=GameR.propManager.getGrenade((int)GRENADE.HEGRENADE);
			pr.setCount(pr.count+10,false);
			GameR.propManager.setCurSelectedGrenade((int)GRENADE.HEGRENADE);
			pr=GameR.propManager.getGlove((int)GLOVE.NORMALGLOVE);
			pr.setCount(pr.count+5,false);
			GameR.propManager.setCurSelectedGlove((int)GLOVE.NORMALGLOVE);
			pr=GameR.propManager.getMedical();
			pr.setCount(pr.count+10,false);
			pr=GameR.propManager.getDecoy();
			pr.setCount(pr.count+10,false);
			ShowMessage.msg.showMsg("getGift1Success");
			ShowNewPGiftUI(false);
			GameR.SetGameState(preState);
			
			// Scene index 0 gets a menu refresh; any other scene refreshes the play HUD and
			// switches to the granted gun.
			if (Application.loadedLevel==0)
			{
				CommonUI.commonUIScript.UpdateCommon();
			}
			else{
				PlayUI.playUIScript.updatePlayData();
				GameR.weaponManager.SwitchWeapon((int)GUNS.AK47GOLD);
			}
	}
}
