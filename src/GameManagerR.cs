/*
 * Sets up and resets a round. The constructor restores a saved counter. StartGame clears tagged
 * leftovers from the scene, builds the map and mode roles through the managers held statically on
 * GameR, and equips a weapon. It then places the player at the map's spawn point and shows the
 * play UI. The Clear methods and SetPlayerPosition find objects by tag, so scene objects must
 * carry those exact tags. Other code sets bGameOver and bWin through the setters.
 */
using UnityEngine;
using PreviewLabs;
public class GameManagerR
{
		public static string a="QG";
    public const string YDSTR="YDSTR"; 
    public bool bGameOver;
    public bool bWin;
	public GameObject gui;
	static public int rewardCoins;
    public int ydcount;
    public  GameManagerR()
    {
		 
		// Reads the saved count, which defaults to 0 when nothing is stored under YDSTR.
		ydcount=PreviewLabs.PlayerPrefs.GetInt(YDSTR,0);
    }
    public void AddYDCount()
    {
        ydcount++;
        // The in-memory count keeps rising, but it is not saved once it reaches 8. With 7 stored,
        // a call makes it 8 in memory while storage stays at 7, so a restart reloads 7.
        if(ydcount>=8)
        {
            return;
        }
        PreviewLabs.PlayerPrefs.SetInt(YDSTR, ydcount);
        PreviewLabs.PlayerPrefs.Flush();
    }
	public void StartGame()
	{
		rewardCoins=0;
		ClearAll();
		ClearEffect();
		ClearMap();
		GameR.mapManager.CreateMap();
		GameR.modeManager.CreateModeRoles();
		GameR.weaponManager.EquipeCurSelectedGun();
		Debug.Log("GameR.weaponManager.getCurSelectedGun:"+GameR.weaponManager.getCurSelectedGun());
		SetPlayerPosition();
		// Knife and sniper modes start holding the selected sub gun; every other mode starts with
		// the selected main gun.
		if(GameR.modeManager.curMode == GameMode.KnifeMode)
		{
			GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedSubGun());	
		}else if(GameR.modeManager.curMode == GameMode.SniperMode)
		{
			GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedSubGun());
		}else
		{
			GameR.weaponManager.SwitchWeapon(GameR.weaponManager.getCurSelectedGun());			
		}
		
		PlayerR player=PlayerRManager.GetPlayer();
		player.setBlood(100);
		
		int gloveCount=GameR.propManager.getCurSelectedGlovesCount();
		if(gloveCount>0)
		{
			PropR prop=GameR.propManager.getCurSelectedGloves();
			// Arm size follows the power of the selected gloves, scaled like the GUI. Without
			// gloves, the fallback of 20 is scaled the same way.
			ArmR.lSize=prop.power*AdjustGui.xScale;
		}else
		{
			//The default power is 20
			ArmR.lSize=20*AdjustGui.xScale;
		}
		
		if(GameR.modeManager.curMode == GameMode.ZombieMode)
		{
			// The "$" in the template is replaced by the total of the three enemy counts for the
			// selected level. For example, 1 boss, 5 regular and 2 medium give "Need Kill 8
			// Zombie.".
			ShowMessage.msg.showMsg(GameStringR.needKill.Replace("$",""+(NumericalZombieModeManager.getEnemyCountBoss(ZombieQModeManager.curSelectLevel)
						+NumericalZombieModeManager.getEnemyCountUnBoss(ZombieQModeManager.curSelectLevel)
						+NumericalZombieModeManager.getEnemyCountMediumBoss(ZombieQModeManager.curSelectLevel)
						)));
		}
				
		
		Debug.Log("player blood:"+player.blood);
		bGameOver=false;
		PlayUI.playUIScript.ShowPlay(true);
		Debug.Log("player.curSelectedGun"+player.curSelectedGun);
		Debug.Log("player.curSelectedMainGun"+player.curSelectedMainGun);
		Debug.Log("player.curSelectedSubGun"+player.curSelectedSubGun);
		
		RenderSettings.skybox=GamePlayR.gameRes.skybox1;
	}
	
	public void ClearEffect()
	{
		GameObject[]  gofs=GameObject.FindGameObjectsWithTag("EF");
		foreach(GameObject gof in gofs)
		{
				Object.Destroy(gof.gameObject);
		}
		
		gofs=GameObject.FindGameObjectsWithTag("Egg");
		foreach(GameObject gof in gofs)
		{
				Object.Destroy(gof.gameObject);
		}
	}
	
	public void ClearMap()
	{
		GameObject[]  gofs=GameObject.FindGameObjectsWithTag("MAP");
		foreach(GameObject gof in gofs)
		{
				Object.Destroy(gof.gameObject);
		}
	}
	
	public void ClearAll()
	{
		GameObject[]  gofs=GameObject.FindGameObjectsWithTag("GangstersDeath");
		foreach(GameObject gof in gofs){
			Object.Destroy(gof.gameObject);
		}
		gofs=GameObject.FindGameObjectsWithTag("Gangsters");
		foreach(GameObject gof in gofs){
			Object.Destroy(gof.gameObject);
		}
		
		
		gofs=GameObject.FindGameObjectsWithTag("Medical");
		foreach(GameObject gof in gofs){
			Object.Destroy(gof.gameObject);
		}
		
			
		gofs=GameObject.FindGameObjectsWithTag("Zombie");
		foreach(GameObject gof in gofs){
			Object.Destroy(gof);
		}
		
		gofs=GameObject.FindGameObjectsWithTag("ZombieDeath");
		foreach(GameObject gof in gofs){
			Object.Destroy(gof);
		}
		
	}
	
	public void SetPlayerPosition()
	{
		// The spawn point is the child named by the current map index; index 2 picks "PlayerPos2".
		// Both lookups expect the tagged objects to exist.
		GameObject spawnPoint=GameObject.FindGameObjectWithTag("PlayerPosition").transform.FindChild("PlayerPos"+GameR.mapManager.GetCurMapIndex()).gameObject;
		
		GameObject playerObj=GameObject.FindGameObjectWithTag("PlayerObj");
		
		playerObj.transform.position=spawnPoint.transform.position;
		playerObj.transform.eulerAngles=spawnPoint.transform.eulerAngles;
	}
	
	public void SetbGameOver(bool bOver)
	{
		bGameOver=bOver;
	}
	
	public void SetbWin(bool bWin)
	{
		this.bWin=bWin;
	}
}
