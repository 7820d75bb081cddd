using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoreFps1 : MonoBehaviour {
	public static StoreFps1 storeScript;

	public GameObject storeFps1;
	public GameObject wpFps1;
	public GameObject shopFps1;
	public GameObject setFps1;
	public GameObject mapFps1;
	public GameObject rankFps1;
	public Transform wpBtn;
	public Transform shopBtn;
	public Transform setBtn;
	public Transform mapBtn;
	public Transform rankBtn;
	public UILabel coins;
	
	public Transform[] maps;
	public Transform[] selectModes;
	public Transform[] modes;
	public UILabel wpName;
	public UISprite weapon;
	public UILabel power;
	public UILabel frate;
	public GameObject buyBtn;
	public GameObject buyClipBtn;
	public UILabel clipPrice;
	public UILabel price;
	public GameObject equipBtn;
	public GameObject equip;
	public UILabel clips;
	
	public Transform[] wpList;
	private float wpScaleX;
	private float wpScaleY;
	
	public  UISlider smoothSpeedSlider;
	public  UILabel smoothSpeedLabel;
	public  UISlider sensitivity;
	public  UILabel sensitivityValue;
	public UILabel defense;
	public UILabel input;
	public UILabel[] levelModes;
	public UILabel[] customModes;
	public UILabel[] hostageModes;
	public GameObject wVFreeCoinsBtn;
	
	public GameObject m4a1Obj;
	public GameObject m249Obj;
	public GameObject allGunsObj;
	public GameObject rewordObj;
	
	private int curWp;
	
	public Transform level;
	public Transform lr;
	public Transform gangsterAndAiSet;
	public UILabel modeDesc;
	public UILabel mode;
	int levelCount = 15;
	int curPage = 0;
	int curSelectLevel = 1;
	public UILabel eCount;
	public UISlider eAiSlider;
	public UISlider slider;
	
	private static Dictionary<string, int> ep = null;
	
	public static string LScene = "map";
	void Awake() {
		storeScript = this;
		wpScaleX = weapon.localSize.x / weapon.atlas.GetSprite ("AK47").width;
		wpScaleY = weapon.localSize.y / weapon.atlas.GetSprite ("AK47").height;
		HideAll();
	}
	
	void Update () {
	}
	
	public void updateStoreFps1() {
		coins.text = "" + PlayerRManager.player.coins;
	}
	
	void ShowPlayDeleay()
	{
		StartCoroutine (loadScene ());
		ShowProgressUI ();
		
	}
	
	public void OnClick() {
		
		if (GameR.gameState == GameState.PROGRESS) {
			return;
		}
		bool bSoundClick = true;
		string btnName = UIButton.current.gameObject.name;
		
		switch(btnName) {
		case "FreeCBtn":
			UnityAds.unityads.ShowRewordAds();
			break;
		case "Game1Btn":
			#if UNITY_ANDROID && !UNITY_EDITOR
			U3dCallAndroid.OpenDownload("com.example.linefirefree");
			#endif
			break;
		case "Reset":
			GameR.SetSensitivityValue(0.65f);
			GameR.SetSmoothSpeed(0.5f);
			ShowSetting();
			break;
		case "ACBtn":
			{
				int count = 0;
				
				for(int i = 0; i < 5; i ++ ) {
					PlayerRManager.player.getCTJ(i + 1);
					if(count < (int)(PlayerRManager.player.CWin * 0.3f)) {
						count = (int)(PlayerRManager.player.CWin * 0.3f);
					}
					int bombModeLevel = GameR.modeManager.getBombBreakModeLevel(i);
					if(count < bombModeLevel) {
						count = bombModeLevel;
					}
					int hostageModeLevel = GameR.modeManager.getHostageRescueModeLevel(i);
					if(count < hostageModeLevel) {
						count = hostageModeLevel;
					}
				}
				
				U3dCallAndroid.ShowAchievementsRequested(count);
			}
			break;
		case "DHModeBtn":
			break;
		case "ExitBtn":
			HideAll();
			MenuFps1.menuScript.ShowMenu();
			break;
		case "TaskBtn":
			U3dCallAndroid.showQuests("" + PlayerRManager.player.killCount);
			break;
		case "weaponBtn":
			ShowWp();
			break;
		case "ShopBtn":
			ShowShop();
			break;
		case "LevelBtn":
			ShowLevel(false);
			break;
		case "SettingBtn":
			ShowSetting();
			break;
		case "rankBtn":
			ShowRank();
			break;
		case "CoinsBtn":
			ShowShop();
			break;
		case "FreeCoinsBtn":
			if(Application.platform == RuntimePlatform.WindowsEditor) {
				PlayerRManager.player.setCoins(PlayerRManager.player.coins + 10000000);
				return;
			}
			else {
				TapjoyAds.tapJoyAds.ShowOffer();
			}
			break;
		case "WVFreeCoinsBtn":
			ChartboostSDK.Chartboost.showRewardedVideo(ChartboostSDK.CBLocation.Default);
			break;
		case "PlayBtn":
			GameMode curMode = GameR.modeManager.curMode;
			if(curMode == GameMode.HostageRescue) {
				LevelInfoFps1.levelInfoFps1.ShowLevelInfo(true);
			}
			else {
				if(Ads.HasPlayedGame || !Ads.LoadingAdsShowed) {
					Ads.ads.showAllAds2();
				}
				ShowPlayDeleay();
			}
			break;
		case "mission01":
			GameR.mapManager.SetCurMapIndex(1);
			ShowLevel(false);
			break;
		case "mission02":
			GameR.mapManager.SetCurMapIndex(2);
			ShowLevel(false);
			break;
		case "mission03":
		{
			MapR map = GameR.mapManager.GetMapByIndex(2);
			if(map.active) {
				GameR.mapManager.SetCurMapIndex(3);
				ShowLevel(false);
			}
			else {
				if(Shop.Buy(1, map.price) > 0) {
					GameR.mapManager.SetCurMapIndex(3);
					map.setActive(true);
					ShowLevel(false);
				}
			}
		}
			break;
		case "mission04":
		{
			MapR map = GameR.mapManager.GetMapByIndex(3);
			if(map.active) {
				GameR.mapManager.SetCurMapIndex(4);
				ShowLevel(false);
			}
			else {
				if(Shop.Buy(1, map.price) > 0) {
					GameR.mapManager.SetCurMapIndex(4);
					map.setActive(true);
					ShowLevel(false);
				}
			}
		}
			break;
		case "mission05":
		{
			MapR map = GameR.mapManager.GetMapByIndex(4);
			if(map.active) {
				GameR.mapManager.SetCurMapIndex(5);
				ShowLevel(false);
			}
			else {
				if(Shop.Buy(1, map.price) > 0) {
					GameR.mapManager.SetCurMapIndex(5);
					map.setActive(true);
					ShowLevel(false);
				}
			}
		}
			break;
		case "PreBtn":
			if(curPage <= 0) {
				return;
			}
			curPage --;
			ShowLevel(false);
			break;
		case "NextBtn":
			curPage ++;
			ShowLevel(false);
			break;
		case "BuyBtn":
			bSoundClick = false;
			GameSoundResR.gameSoundRes.PlayBuyBullet();
			WeaponR wpW = GameR.weaponManager.GetWeapon (curWp);
			if (Shop.Buy (1, wpW.price) > 0) {
				wpW.setActive (true, false);
				GameR.weaponManager.EquipeGun (curWp);
				ShowWp ();
			}
			
			break;
			
		case "BuyClipBtn":
			WeaponR wp = GameR.weaponManager.GetWeapon(curWp);
			if(!wp.active) {
				ShowMessage.msg.showMsg(GameStringR.cantBuyBullet);
				return;
			}
			int clipPrice = wp.getClipPrice();
			if(curWp == (int)GUNS.UMP45 || curWp == (int)GUNS.DEAGLE) {
				clipPrice = 0;
			}
			int buyClips = Shop.Buy(5, clipPrice);
			if(buyClips >= 0) {
				wp.setClips(wp.clips + buyClips, false);
				ShowWp();
				GameR.gameSoundRes.PlayBuyBullet();
			}
			break;
		case "EquipBtn":
			bSoundClick = false;
			GameSoundResR.gameSoundRes.PlayEquip();
			GameR.weaponManager.EquipeGun(curWp);
			ShowWp();
			break;
		case "Upgrade":
			int uValue;
			if(int.TryParse(input.text, out uValue) && uValue > 0) {
				int bought = Shop.Buy(uValue, 1);
				if(bought > 0) {
					PlayerRManager.player.setDefense(PlayerRManager.player.defense + bought);
					ShowSetting();
				}
			}
			
			break;
		case "02BreakBombBtn":
			GameR.modeManager.setCurMode(GameMode.BreakBomb);
			ShowLevel(false);
			break;
		case "03RescueHostageBtn":
			GameR.modeManager.setCurMode(GameMode.HostageRescue);
			ShowLevel(false);
			break;
		case "03ZombieBtn":
			GameR.modeManager.setCurMode(GameMode.ZombieMode);
			ShowLevel(false);
			break;
		case "01CompetitiveBtn":
			GameR.modeManager.setCurMode(GameMode.CompetitiveMode);
			ShowLevel(false);
			break;
		case "Add":
			GangsterQModeManager.eCount ++;
			eCount.text = "" + GangsterQModeManager.eCount;
			break;
		case "Reduce":
			if(GangsterQModeManager.eCount <= 2) {
				return;
			}
			GangsterQModeManager.eCount --;
			eCount.text = "" + GangsterQModeManager.eCount;
			break;
		case "Map1Mode1":
		{
			int mapIndex = int.Parse(UIButton.current.transform.parent.name.Replace("Map", ""));
			U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getBombBreakModeLevel(mapIndex - 1), mapIndex);
		}
			break;
		case "Map1Mode2":
		{
			int mapIndex = int.Parse(UIButton.current.transform.parent.name.Replace("Map", ""));
				
			PlayerRManager.player.getCTJ (mapIndex);
				
				U3dCallAndroid.ShowLeaderboardsRequested(PlayerRManager.player.CWin, 4 + mapIndex);
		}
			break;
		case "Map1Mode3":
		{
			int mapIndex = int.Parse(UIButton.current.transform.parent.name.Replace("Map", ""));
				U3dCallAndroid.ShowLeaderboardsRequested(GameR.modeManager.getZombieModeLevel(mapIndex - 1), 8 + mapIndex);
		}
			break;
		default:
			if (btnName.StartsWith ("Level")) {
				int level = int.Parse(btnName.Replace("Level", "")) + levelCount * curPage;
				Debug.Log("level:" + level);
				int maxLevel = 1;
				switch(GameR.modeManager.curMode) {
				case GameMode.BreakBomb:
					maxLevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
					break;
				case GameMode.HostageRescue:
					maxLevel = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
					break;
				case GameMode.ZombieMode:
					maxLevel = GameR.modeManager.getZombieModeLevel(GameR.mapManager.curMapIndex - 1);
					break;
				case GameMode.CompetitiveMode:
					maxLevel = 1;
					break;
				}
				if(level <= maxLevel) {
					switch(GameR.modeManager.curMode) {
					case GameMode.BreakBomb:
						BreakBombModeManager.curSelectLevel = level;
						break;
					case GameMode.HostageRescue:
						HostageRescueModeManager.curSelectLevel = level;
						break;
					case GameMode.ZombieMode:
						ZombieQModeManager.curSelectLevel = level;
						break;
					case GameMode.CompetitiveMode:
						break;
					}
					ShowLevel(true);
				}
			} 
			else if(btnName.StartsWith("WeaponW")) {
				curWp = int.Parse(btnName.Replace("WeaponW", "")) - 1;
				ShowWp();
			}
			break;
		}
		if (bSoundClick) {
			GameSoundResR.gameSoundRes.ButtonClick();
		}
	}
	
	public void ShowWp() {
		GameR.gameState = GameState.WEAPON;
		storeFps1.SetActive(true);
		wpFps1.SetActive(true);
		shopFps1.SetActive(false);
		setFps1.SetActive(false);
		mapFps1.SetActive(false);
		rankFps1.SetActive(false);
		
		WeaponR wp = GameR.weaponManager.GetWeapon(curWp);

		wpName.text = "" + wp.name;
		weapon.spriteName = wp.spriteName;
		power.text = "" + wp.attackPower;
		frate.text = "" + wp.FRATES;
		clips.text = "" + wp.clips;
		weapon.width = (int)(wpScaleX * weapon.atlas.GetSprite (weapon.spriteName).width);
		weapon.height = (int)(wpScaleY * weapon.atlas.GetSprite (weapon.spriteName).height);
		if (wp.active) {
			buyBtn.gameObject.SetActive (false);
			price.gameObject.SetActive(false);
			buyClipBtn.SetActive(true);
			clipPrice.text = "" + 5 * wp.clipPrice;
			if (GameR.weaponManager.CheckCurGunEquiped(curWp)) {
				equip.SetActive (true);
				equipBtn.SetActive (false);
			} else {
				
				equip.SetActive (false);
				equipBtn.SetActive (true);
			}
		} else {
			buyClipBtn.SetActive(false);
			buyBtn.SetActive (true);
			price.text = "" + wp.price;
			price.gameObject.SetActive(true);
			equip.SetActive (false);
			equipBtn.SetActive (false);
		}
		
		for (int i = 0; i < wpList.Length; i++) {
			wp = GameR.weaponManager.GetWeapon(i);
			
			UILabel nameLabel = wpList [i].FindChild ("Name").GetComponent<UILabel>();
			nameLabel.text = wp.name;
			
			Transform priceGroup = wpList [i].FindChild ("Price");
			UILabel priceValue = priceGroup.FindChild ("Price").GetComponent<UILabel>();
			if (wp.active) {
				
				priceGroup.gameObject.SetActive (false);
				
				
			} else {
				
				priceValue.text = "" + wp.price;
				priceGroup.gameObject.SetActive (true);
				
			}
			
			UISprite weaponSprite = wpList [i].FindChild ("Sprite").GetComponent<UISprite> ();
			
			Transform lockSprite = wpList [i].FindChild ("lock");
			if (curWp == i) {
				lockSprite.gameObject.SetActive (true);
			} else {
				
				lockSprite.gameObject.SetActive (false);
			}
			
		}
		
		
		
		coins.text = "" + PlayerRManager.player.coins;
	}
	
	public void ShowRank() {
		
		GameR.gameState = GameState.WEAPON;
		storeFps1.SetActive(true);
		wpFps1.SetActive(false);
		shopFps1.SetActive(false);
		setFps1.SetActive(false);
		mapFps1.SetActive(false);
		rankFps1.SetActive(true);
		for(int i = 0; i < 4; i ++) {
			levelModes[i].text = "" + GameR.modeManager.getBombBreakModeLevel(i);
			hostageModes[i].text = "" + GameR.modeManager.getZombieModeLevel(i);
			PlayerRManager.player.getCTJ(i + 1);
			customModes[i].text = "" + PlayerRManager.player.CWin;
		}
	}
	
	public void ShowShop() {
		
		GameR.gameState = GameState.SHOP2;
		storeFps1.SetActive(true);
		wpFps1.SetActive(false);
		shopFps1.SetActive(true);
		setFps1.SetActive(false);
		mapFps1.SetActive(false);
		rankFps1.SetActive(false);
		if(ChartboostSDK.Chartboost.hasRewardedVideo(ChartboostSDK.CBLocation.Default)) {
			wVFreeCoinsBtn.SetActive(true);
		}
		else {
			wVFreeCoinsBtn.SetActive(false);
		}
		coins.text = "" + PlayerRManager.player.coins;
		
	}
	
	void ShowSelectedMode(int modeIndex) {
		for(int i = 0; i < selectModes.Length; i ++) {
			if(i == modeIndex) {
				selectModes[i].gameObject.SetActive(true);
			}
			else {
				selectModes[i].gameObject.SetActive(false);
			}
		}
	}
	
	public void ShowMode() {
		switch(GameR.modeManager.curMode) {
		case GameMode.BreakBomb:
			ShowSelectedMode(1);
			modeDesc.text = "CHOOSE LEVEL";
			mode.text = "LEVEL MODE";
			break;
		case GameMode.HostageRescue:
			modeDesc.text = "CHOOSE LEVEL";
			ShowSelectedMode(2);
			mode.text = "LEVEL MODE";
			break;
		case GameMode.ZombieMode:
			modeDesc.text = "CHOOSE LEVEL";
			ShowSelectedMode(2);
			mode.text = "ZOMBIE MODE";
			break;
		case GameMode.CompetitiveMode:
			modeDesc.text = "SET COUNT AND AI";
			ShowSelectedMode(0);
			mode.text = "CUSTOM MODE";
			break;
		}
	}
	
	public void ShowLevel(bool bSelectedLevel) {
		if(GameR.modeManager.curMode == GameMode.BreakBomb) {
			int mapmodelevel = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
			if(mapmodelevel > 3 || PlayerRManager.player.bUnlockM4a1) {
				m4a1Obj.SetActive(false);
			}
			else {
				m4a1Obj.SetActive(true);
			}
			if(mapmodelevel > 6 || PlayerRManager.player.bUnlockM249) {
				m249Obj.SetActive(false);
			}
			else {
				m249Obj.SetActive(true);
			}
			if(mapmodelevel > 9 || PlayerRManager.player.bUnlockAllGuns) {
				allGunsObj.SetActive(false);
			}
			else {
				allGunsObj.SetActive(true);
			}
			
			if(mapmodelevel >= 3 && !PlayerRManager.player.bUnlockM4a1) {
				WeaponR wpW = GameR.weaponManager.GetWeapon ((int)GUNS.M4A1);
				wpW.setActive (true, false);
				GameR.weaponManager.EquipeGun ((int)GUNS.M4A1);
				ShowMessage.msg.showMsg("Congratulations! M4A1 Unlocked!");
				PlayerRManager.player.setUnlockM4a1(true);
			}
			
			if(mapmodelevel >= 6 && !PlayerRManager.player.bUnlockM249) {
				WeaponR wpW = GameR.weaponManager.GetWeapon((int)GUNS.M249);
				wpW.setActive(true, false);
				GameR.weaponManager.EquipeGun((int)GUNS.M249);
				ShowMessage.msg.showMsg("Congratulations! M249 Unlocked!");
				PlayerRManager.player.setUnlockM249(true);
			}
			
			if(mapmodelevel >= 9 && !PlayerRManager.player.bUnlockAllGuns) {
				for(int i = 0; i <= 10; i ++) {
					WeaponR wpW = GameR.weaponManager.GetWeapon(i);
					wpW.setActive(true, false);
				}
				ShowMessage.msg.showMsg("Congratulations! All Guns Unlocked!");
				PlayerRManager.player.setUnlockAllGuns(true);
			}
		}
		else {
			m4a1Obj.SetActive(false);
			m249Obj.SetActive(false);
			allGunsObj.SetActive(false);
		}
		
		ShowMode();
		GameR.gameState = GameState.LEVEL;
		storeFps1.SetActive(true);
		wpFps1.SetActive(false);
		shopFps1.SetActive(false);
		setFps1.SetActive(false);
		mapFps1.SetActive(true);
		rankFps1.SetActive(false);
		for (int i = 0; i < maps.Length; i++) {
			if(GameR.mapManager.curMapIndex == i + 1) {
				maps[i].gameObject.SetActive(true);
			}
			else {
				
				maps[i].gameObject.SetActive(false);
			}
			
			MapR map = GameR.mapManager.GetMapByIndex(i);
			Transform soldOut = maps[i].parent.FindChild("lock COIN");
			if(map.active) {
				soldOut.gameObject.SetActive(false);
			}
			else {
				soldOut.gameObject.SetActive(true);
				UILabel labelMissionPrice = soldOut.FindChild("Result").GetComponent<UILabel>();
				labelMissionPrice.text = "" + map.price;
			}
		}
		
		switch(GameR.modeManager.curMode) {
		case GameMode.ZombieMode:
		case GameMode.HostageRescue:
		case GameMode.BreakBomb:
			gangsterAndAiSet.gameObject.SetActive(false);
			lr.gameObject.SetActive(true);
			level.gameObject.SetActive(true);
			ShowMapsInfo(bSelectedLevel);
			break;
		case GameMode.CompetitiveMode:
			gangsterAndAiSet.gameObject.SetActive(true);
			level.gameObject.SetActive(false);
			lr.gameObject.SetActive(false);
			ShowAiAndECount();
			break;
		}
		coins.text = "" + PlayerRManager.player.coins;
		
	}
	
	void ShowMapsInfo(bool bSelectedLevel) {
		for(int i = 0; i < levelCount; i ++) {
			int curLevelIndex = curPage * levelCount + i + 1;
			UILabel levelNum = level.FindChild("Level" + (i + 1)).FindChild("Num1").GetComponent<UILabel>();
			levelNum.text = "" + curLevelIndex;
			
			UISprite levelBg = level.FindChild("Level" + (i + 1)).FindChild("Background").GetComponent<UISprite>();
			Transform stars1 = level.FindChild("Level" + (i + 1)).FindChild("Stars1");
			Transform stars2 = level.FindChild("Level" + (i + 1)).FindChild("Stars2");
			Transform stars3 = level.FindChild("Level" + (i + 1)).FindChild("Stars3");
			
			int maxLevelIndex = 1;
			switch(GameR.modeManager.curMode) {
			case GameMode.BreakBomb:
				maxLevelIndex = GameR.modeManager.getBombBreakModeLevel(GameR.mapManager.curMapIndex - 1);
				break;
			case GameMode.HostageRescue:
				maxLevelIndex = GameR.modeManager.getHostageRescueModeLevel(GameR.mapManager.curMapIndex - 1);
				break;
			case GameMode.ZombieMode:
				maxLevelIndex = GameR.modeManager.getZombieModeLevel(GameR.mapManager.curMapIndex - 1);
				break;
			case GameMode.CompetitiveMode:
				break;
			}
			Debug.Log("modelevelmodelevelmodelevelmodelevelmodelevel:" + maxLevelIndex);
			if(maxLevelIndex >= curLevelIndex) {
				Color color = new Color(214f/255, 163f/255, 28f/255, 1);
				levelBg.color = color;
				
				int stars = GameR.modeManager.getStars(GameR.modeManager.curMode, GameR.mapManager.curMapIndex - 1, curLevelIndex);
				switch(stars) {
				case 0:
					stars1.gameObject.SetActive(false);
					stars2.gameObject.SetActive(false);
					stars3.gameObject.SetActive(false);
					break;
				case 1:
					stars1.gameObject.SetActive(true);
					stars2.gameObject.SetActive(false);
					stars3.gameObject.SetActive(false);
					break;
				case 2:
					stars1.gameObject.SetActive(true);
					stars2.gameObject.SetActive(true);
					stars3.gameObject.SetActive(false);
					break;
				case 3:
					stars1.gameObject.SetActive(true);
					stars2.gameObject.SetActive(true);
					stars3.gameObject.SetActive(true);
					break;
				}
			}
			else {
				Color color = new Color(69f/255, 69f/255, 69f/255, 1);
				levelBg.color = color;
				stars1.gameObject.SetActive(false);
				stars2.gameObject.SetActive(false);
				stars3.gameObject.SetActive(false);
				Debug.Log("LevelLock");
			}
			
			if(!bSelectedLevel) {
				curSelectLevel = maxLevelIndex;
				switch(GameR.modeManager.curMode) {
				case GameMode.BreakBomb:
					BreakBombModeManager.curSelectLevel = curSelectLevel;
					break;
				case GameMode.HostageRescue:
					HostageRescueModeManager.curSelectLevel = curSelectLevel;
					break;
				case GameMode.ZombieMode:
					ZombieQModeManager.curSelectLevel = curSelectLevel;
					break;
				case GameMode.CompetitiveMode:
					break;
				}
			}
			else {
				switch(GameR.modeManager.curMode) {
				case GameMode.BreakBomb:
					curSelectLevel = BreakBombModeManager.curSelectLevel;
					break;
				case GameMode.HostageRescue:
					curSelectLevel = HostageRescueModeManager.curSelectLevel;
					break;
				case GameMode.ZombieMode:
					curSelectLevel = ZombieQModeManager.curSelectLevel;
					break;
				case GameMode.CompetitiveMode:
					break;
				}
			}
			
			Debug.Log("curSelectLevelcurSelectLevelcurSelectLevelcurSelectLevel:" + curSelectLevel);
			if(curSelectLevel == curLevelIndex) {
				Color color = new Color(221f/255, 0f/255, 0f/255, 1);
				levelBg.color = color;
			}
		}
	}
	
	public void ShowSetting() {
		GameR.gameState = GameState.SETTING;
		storeFps1.SetActive(true);
		wpFps1.SetActive(false);
		shopFps1.SetActive(false);
		mapFps1.SetActive(false);
		rankFps1.SetActive(false);
		
		sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
		sensitivityValue.text = "Adjust Sensitivity:" + GameR.sensitivityValue;
		defense.text = "Defense:" + PlayerRManager.player.defense;
		
		smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
		smoothSpeedLabel.text = "Smooth Speed:" + (GameR.smoothSpeed);
		
		setFps1.SetActive(true);
		
	}
	
	public void SensitivityChange ()
	{
		
		GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2;
		
		sensitivityValue.text = "Adjust Sensitivity:" + GameR.sensitivityValue.ToString ("0.00");
	}
	
	public void SmoothSpeedChange ()
	{
		
		GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2;
		
		smoothSpeedLabel.text = "Smooth Speed:" + (GameR.smoothSpeed).ToString ("0.00");
	}
	
	void HideAll () {
		storeFps1.SetActive(false);
		wpFps1.SetActive(false);
		shopFps1.SetActive(false);
		setFps1.SetActive(false);
		mapFps1.SetActive(false);
		rankFps1.SetActive(false);
	}
	
	IEnumerator loadScene()
	{
		
		LScene = "map" + GameR.mapManager.curMapIndex;
		Debug.Log (LScene);
		GameR.async = Application.LoadLevelAsync (LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
	}
	
	public void ShowAiAndECount() {
		eCount.text = "" + GangsterQModeManager.eCount;
		eAiSlider.value = GangsterQModeManager.ai / 100.0f;
	}
	
	public void AiSliderChange() {
		GangsterQModeManager.ai = (int)(eAiSlider.value * 100);
	}
	void OnGUI () {
		if (GameR.gameState == GameState.PROGRESS) {
			slider.value = GameR.async.progress;
			if (GameR.async.progress >= 0.9f || GameR.async.isDone) {
				Invoke ("CompleteSlider", 0.1f);
				slider.value = 1f;
			}
		}
	}
	
	public void CompleteSlider() {
		GameR.async.allowSceneActivation = true;
	}
	
	public void ShowProgressUI () {
		GameR.SetSensitivityValue (GameR.sensitivityValue);
		GameR.SetSmoothSpeed (GameR.smoothSpeed);
		GameR.SetGameState (GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
}
