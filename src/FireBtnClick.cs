/*
 * Keeps a static flag that is true while the fire button is held. Press events set it; releasing,
 * clicking, or any frame outside PLAY state clears it. Letting go also returns the player to idle
 * unless a sniper weapon is selected.
 */
using UnityEngine;

public class FireBtnClick : MonoBehaviour
{

	public static bool bPressedFireBtn=false;
	
	// Update is called once per frame
	void Update ()
	{
		// Clearing the flag here stops a hold that began during play from lasting once the state
		// changes.
		if (GameR.gameState != GameState.PLAY) {
			bPressedFireBtn=false;
		}
	}
	
	
	/*
	 * 按压状态（touch和鼠标移动移到控件上时）
	 */
	public void OnPress(bool isPressed)
	{	
		if (isPressed) {
			bPressedFireBtn=isPressed;
		} else {
			bPressedFireBtn=false;
			// Sniper weapons are left out of the idle reset.
			if (GameR.weaponManager.GetCurSelectWeapon().wpType != QWPType.SNIPERWP)
            {
                PlayerRManager.playerRManager.SetStateIdle();
            }
		}
	}
	
	/*
	 * 点击(鼠标点击)
	 */
	public void OnClick()
	{
		bPressedFireBtn=false;
		if (GameR.weaponManager.GetCurSelectWeapon().wpType != QWPType.SNIPERWP)
        {
            PlayerRManager.playerRManager.SetStateIdle();
        }
	}
	
	/*
	 * 松开(touch起来才会有响应)
	 */
	public void OnRelease()
	{
		bPressedFireBtn=false;
		if (GameR.weaponManager.GetCurSelectWeapon().wpType != QWPType.SNIPERWP)
        {
            PlayerRManager.playerRManager.SetStateIdle();
        }
	}
}
