/*
 * Opens each menu screen by clicking named objects and checks what it shows and what it changes:
 * coins, owned guns and maps, settings, selected levels and the calls made to platform services.
 * Some tests restart with the profile kept, to show that a purchase or a setting was saved.
 * Platform calls are checked only by the lines they print to the debug log.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The menu scene's screens, each through its buttons.
/// </summary>
public class MenuTests
{
	/// <summary>
	/// These are read on each use, because every Start replaces the store script and the player.
	/// </summary>
	static StoreFps1 S { get { return StoreFps1.storeScript; } }
	static PlayerR P { get { return PlayerRManager.player; } }
	static string Msg { get { return ShowMessage.msg.label.text; } }

	static void Click(string name)
	{
		Behind.Click(name);
	}

	static bool Printed(string text)
	{
		// True if any logged line so far contains the text. The log is not cleared inside a test,
		// so a match can come from any earlier step of that test.
		return Debug.Lines.Exists(delegate(string l) { return l.Contains(text); });
	}

	[Fact]
	public void WeaponsScreen()
	{
		Behind.Menu();
		Click("weaponBtn");
		Assert.True(S.wpFps1.activeSelf);
		// The weapons screen opens on the AK47, priced at 6000.
		Assert.Equal("AK47", S.wpName.text);
		Assert.Equal("6000", S.price.text);

		Click("WeaponW11");
		Click("BuyBtn");
		// WeaponW11 selects gun 10, which costs more than the 15000 a fresh profile holds. The
		// purchase is refused with the no-coins message.
		Assert.Equal(GameStringR.noCoins, Msg);
		Assert.Equal(15000, P.coins);
		Assert.False(GameR.weaponManager.GetWeapon(10).active);
		// A stale tap on the hidden clip button of a locked gun is refused.
		S.buyClipBtn.SetActive(true);
		// The clip button is forced visible first, so the tap reaches the handler and its own
		// ownership check is what refuses it.
		Click("BuyClipBtn");
		Assert.Equal(GameStringR.cantBuyBullet, Msg);
		Assert.Equal(5, GameR.weaponManager.GetWeapon(10).clips);

		Click("WeaponW1");
		Click("BuyBtn");
		// 15000 - 6000 = 9000. Buying the gun also makes it the main gun (index 0) and shows the
		// equip badge.
		Assert.Equal(9000, P.coins);
		Assert.True(GameR.weaponManager.GetWeapon(0).active);
		Assert.Equal(0, P.curSelectedMainGun);
		Assert.True(S.equip.activeSelf);
		Click("BuyClipBtn");
		// A clip costs 150 here: 9000 - 8850.
		Assert.Equal(8850, P.coins);
		Assert.Equal("10", S.clips.text);

		Click("WeaponW4");
		Click("BuyClipBtn");
		// On WeaponW4 (gun 3), the clip tap takes no coins and leaves gun 3 at 10 clips.
		Assert.Equal(8850, P.coins);
		Assert.Equal(10, GameR.weaponManager.GetWeapon(3).clips);
		Click("EquipBtn");
		Assert.Equal(3, P.curSelectedMainGun);
		Assert.Equal(8, P.curSelectedSubGun);
		Assert.Contains("equip", AudioSource.played);
		// With sound off, equipping plays no clip. The flag is turned back on before the assert.
		GameR.bSound = false;
		AudioSource.played.Clear();
		Click("WeaponW1");
		Click("EquipBtn");
		GameR.bSound = true;
		Assert.Empty(AudioSource.played);
		Assert.Equal(0, P.curSelectedMainGun);
	}

	[Fact]
	public void ShopAndFreeCoins()
	{
		Behind.Menu();
		Click("ShopBtn");
		Assert.True(S.shopFps1.activeSelf);
		Assert.Equal("15000", S.coins.text);
		Assert.False(S.wVFreeCoinsBtn.activeSelf);
		Click("FreeCBtn");
		Click("FreeCoinsBtn");
		// As if a video were loaded: the button reaches Chartboost.
		S.wVFreeCoinsBtn.SetActive(true);
		Click("WVFreeCoinsBtn");
		Assert.True(Printed("ShowRewordAds"));
		Assert.True(Printed("ShowOffer"));
		Assert.True(Printed("showRewardedVideo"));
		Assert.Equal(15000, P.coins);
		Click("ExitBtn");
		Assert.False(S.storeFps1.activeSelf);
		Click("CoinsBtn");
		Assert.True(S.shopFps1.activeSelf);
	}

	[Fact]
	public void Settings()
	{
		Behind.Menu();
		Click("SettingBtn");
		// The label shows the saved 0.3 until a slider moves. After that it shows two decimals.
		Assert.Equal("Adjust Sensitivity:0.3", S.sensitivityValue.text);
		S.sensitivity.value = 0.4f;
		S.smoothSpeedSlider.value = 0.9f;
		// The slider values 0.4 and 0.9 map to a sensitivity of 1 and a smooth speed of 2.
		Assert.Equal(1f, GameR.sensitivityValue, 3);
		Assert.Equal(2f, GameR.smoothSpeed, 3);
		Assert.Equal("Adjust Sensitivity:1.00", S.sensitivityValue.text);

		// An empty, a non-numeric and a negative input each leave defense at 0 and take no coins.
		foreach (string bad in new string[] { "", "abc", "-5" })
		{
			S.input.text = bad;
			Click("Upgrade");
			Assert.Equal(0f, P.defense);
		}
		S.input.text = "500";
		Click("Upgrade");
		Assert.Equal(500f, P.defense);
		// 500 defense cost 500 coins: 15000 to 14500.
		Assert.Equal(14500, P.coins);
		Assert.Equal("Defense:500", S.defense.text);

		// The sliders' values are saved when play starts.
		Click("LevelBtn");
		// Pressing play is what saves the sliders. The restart just after it reads them back,
		// along with the defense.
		Click("PlayBtn");
		Behind.Start(false);
		Assert.Equal(1f, GameR.sensitivityValue, 3);
		Assert.Equal(2f, GameR.smoothSpeed, 3);
		Assert.Equal(500f, PlayerRManager.player.defense);

		Behind.Menu();
		Click("SettingBtn");
		// Reset saves 0.65 and 0.5. The 0.65 differs from the 0.3 fallback, which shows that Reset
		// writes a value rather than deleting the key.
		Click("Reset");
		Behind.Start(false);
		Assert.Equal(0.65f, GameR.sensitivityValue, 3);
		Assert.Equal(0.5f, GameR.smoothSpeed, 3);
	}

	[Fact]
	public void Maps()
	{
		Behind.Menu();
		Click("LevelBtn");
		Assert.True(S.mapFps1.activeSelf);
		Click("mission02");
		// mission02 sets curMapIndex to 2 and shows maps[1], since the maps array is zero-based.
		Assert.Equal(2, GameR.mapManager.curMapIndex);
		Assert.True(S.maps[1].gameObject.activeSelf);
		Assert.False(S.maps[0].gameObject.activeSelf);

		Transform lock4 = S.maps[3].parent.FindChild("lock COIN");
		Assert.True(lock4.gameObject.activeSelf);
		Assert.Equal("20000", lock4.FindChild("Result").GetComponent<UILabel>().text);
		Click("mission03");
		Assert.Equal(3, GameR.mapManager.curMapIndex);
		// Unlocking mission03 costs 10000: 15000 to 5000. Map 4's lock shows a price of 20000,
		// which the remaining 5000 can't pay.
		Assert.Equal(5000, P.coins);
		Assert.False(S.maps[2].parent.FindChild("lock COIN").gameObject.activeSelf);
		Click("mission04");
		Assert.Equal(GameStringR.noCoins, Msg);
		Assert.Equal(3, GameR.mapManager.curMapIndex);
		// GetMapByIndex is zero-based, so index 3 is mission04, which stays locked.
		Assert.False(GameR.mapManager.GetMapByIndex(3).active);

		Behind.Start(false);
		// After the restart, map index 2 is still active and the current index is still 3, so both
		// were saved.
		Assert.True(GameR.mapManager.GetMapByIndex(2).active);
		Assert.Equal(3, GameR.mapManager.curMapIndex);
	}

	static UILabel Num(int level)
	{
		// Each level cell holds a Num1 label and Stars1 to Stars3 children. Num reads the label
		// and Star tells whether that star is lit.
		return S.level.FindChild("Level" + level).FindChild("Num1").GetComponent<UILabel>();
	}

	static bool Star(int level, int star)
	{
		return S.level.FindChild("Level" + level).FindChild("Stars" + star).gameObject.activeSelf;
	}

	[Fact]
	public void ModesAndLevels()
	{
		Behind.Menu();
		// The level and the stars are set before the screen opens, because the screen reads them
		// when it shows. Level 3 reached makes 3 the selected level.
		GameR.modeManager.setBombBreakModeLevel(0, 3);
		GameR.modeManager.setStars(GameMode.BreakBomb, 0, 2, 3);
		Click("LevelBtn");
		Click("02BreakBombBtn");
		Assert.Equal("LEVEL MODE", S.mode.text);
		Assert.True(S.selectModes[1].gameObject.activeSelf);
		Assert.Equal(3, BreakBombModeManager.curSelectLevel);
		Assert.True(Star(2, 3));
		Assert.False(Star(4, 1));
		// Level 3 of break-bomb unlocks the M4A1.
		Assert.True(GameR.weaponManager.GetWeapon(5).active);
		Assert.Equal(5, P.curSelectedMainGun);
		Assert.True(P.bUnlockM4a1);

		Click("Level2");
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		Click("Level4");
		// Level4 lies beyond the unlocked level 3, so the click is ignored and the selection stays
		// at 2.
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		Click("PreBtn");
		Assert.Equal("1", Num(1).text);
		Click("NextBtn");
		// Pages hold 15 levels: after Next, the first cell reads 16.
		Assert.Equal("16", Num(1).text);
		Click("PreBtn");
		Assert.Equal("1", Num(1).text);

		Click("03ZombieBtn");
		Assert.Equal("ZOMBIE MODE", S.mode.text);
		Assert.Equal(GameMode.ZombieMode, GameR.modeManager.curMode);
		Click("Level1");
		Assert.Equal(1, ZombieQModeManager.curSelectLevel);

		Click("01CompetitiveBtn");
		Assert.True(S.gangsterAndAiSet.gameObject.activeSelf);
		Assert.False(S.level.gameObject.activeSelf);
		Click("Reduce");
		// eCount does not go below 2, and Add raises it to 3.
		Assert.Equal(2, GangsterQModeManager.eCount);
		Click("Add");
		Assert.Equal("3", S.eCount.text);
		Click("Reduce");
		Assert.Equal(2, GangsterQModeManager.eCount);
		S.eAiSlider.value = 0.5f;
		// A slider value of 0.5 sets ai to 50.
		Assert.Equal(50, GangsterQModeManager.ai);
	}

	[Fact]
	public void RankGooglePlayDownload()
	{
		Behind.Menu();
		GameR.modeManager.setBombBreakModeLevel(1, 4);
		GameR.modeManager.setZombieModeLevel(0, 2);
		Click("rankBtn");
		Assert.True(S.rankFps1.activeSelf);
		Assert.Equal("4", S.levelModes[1].text);
		Assert.Equal("2", S.hostageModes[0].text);
		Assert.Equal("0", S.customModes[0].text);
		Click("ACBtn");
		Assert.True(Printed("ShowAchievementsRequested 4"));
		Click("TaskBtn");
		Assert.True(Printed("showQuests 0"));
		Engine.Click(GameObject.Find("Map2").transform.FindChild("Map1Mode1").gameObject);
		Assert.True(Printed("ShowLeaderboardsRequested 4 2"));
		Engine.Click(GameObject.Find("Map1").transform.FindChild("Map1Mode3").gameObject);
		Assert.True(Printed("ShowLeaderboardsRequested 2 9"));
		Click("Game1Btn");
		Assert.True(Printed("OpenDownload com.example.linefirefree"));
	}

	static void RunToMap(string scene)
	{
		// Pressing play enters PROGRESS and shows the bar. The loop steps at most 300 times until
		// the scene name changes, and the last bar value read before the load must be 1.
		Assert.Equal(GameState.PROGRESS, GameR.gameState);
		Assert.True(S.slider.gameObject.activeSelf);
		float bar = 0;
		for (int i = 0; i < 300 && Application.loadedLevelName != scene; i++)
		{
			bar = S.slider.value;
			Engine.Step();
		}
		Assert.Equal(1f, bar);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void PlayToMapScene()
	{
		Behind.Menu();
		Click("LevelBtn");
		Click("mission02");
		// Map index 2 loads map2.
		Click("PlayBtn");
		// Clicks are ignored while the progress bar runs.
		Click("weaponBtn");
		Assert.False(S.wpFps1.activeSelf);
		RunToMap("map2");

		Behind.Menu();
		Click("LevelBtn");
		Click("03RescueHostageBtn");
		Click("PlayBtn");
		// Hostage rescue first shows the level info panel in the LEVEL state. Back closes it and
		// Go continues to the map, which here is map1, the fresh profile's map.
		Assert.True(LevelInfoFps1.levelInfoFps1.levelInfo.activeSelf);
		Assert.Equal(GameState.LEVEL, GameR.gameState);
		Click("BackBtn");
		Assert.False(LevelInfoFps1.levelInfoFps1.levelInfo.activeSelf);
		Click("PlayBtn");
		Click("GoBtn");
		RunToMap("map1");
	}

	[Fact]
	public void BoughtModeStaysBought()
	{
		Behind.Menu();
		Assert.Equal(20000, GameR.modeManager.getModePrice(GameMode.KnifeMode));
		Assert.Equal(18000, GameR.modeManager.getModePrice(GameMode.SniperMode));
		Assert.False(GameR.modeManager.getModeActive(GameMode.SniperMode));
		// setModeActive saves the mode, and after the restart only the mode that was set is
		// active.
		GameR.modeManager.setModeActive(GameMode.SniperMode);
		Behind.Start(false);
		Assert.True(GameR.modeManager.getModeActive(GameMode.SniperMode));
		Assert.False(GameR.modeManager.getModeActive(GameMode.KnifeMode));
	}
}
