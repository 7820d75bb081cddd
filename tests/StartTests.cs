/*
 * Checks startup. If the menu scene's check is refused, no manager singleton is made. Values saved
 * through the setters are read back by the next Behind.Start(false), while Start(true) begins from
 * the defaults.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The start and the player's profile.
/// </summary>
public class StartTests
{
	[Fact]
	public void MenuLoadAsksTheCheckWhichIsRefusedSoNoManagerIsMade()
	{
		Behind.NewProcess(true);
		// With Rethrow off, the load goes on past exceptions, so the log line and every null
		// singleton can be checked.
		Engine.Rethrow = false;
		Engine.LoadScene(0);
		Assert.Contains(Debug.Lines, l => l.Contains("integrity check refused"));
		Assert.Null(GameR.purchase);
		Assert.Null(GameR.mapManager);
		Assert.Null(GameR.weaponManager);
		Assert.Null(GameR.propManager);
		Assert.Null(GameR.modeManager);
		Assert.Null(GameR.gameManager);
		Assert.Null(PlayerRManager.player);
		Assert.Null(GameR.gameSoundRes);
	}

	[Fact]
	public void BehindTheCheckSavedSensitivityAndSmoothSpeedAreReadAtTheNextStart()
	{
		Behind.Menu();
		GameR.SetSensitivityValue(0.9f);
		GameR.SetSmoothSpeed(1.2f);
		// Start(false) keeps the saved 0.9 and 1.2, while Start(true) returns to 0.3 and 0.5.
		Behind.Start(false);
		Assert.Equal(0.9f, GameR.sensitivityValue);
		Assert.Equal(1.2f, GameR.smoothSpeed);
		Behind.Start(true);
		Assert.Equal(0.3f, GameR.sensitivityValue);
		Assert.Equal(0.5f, GameR.smoothSpeed);
	}

	[Fact]
	public void ProfileSavedByTheSettersIsReadBackByANewStart()
	{
		Behind.Start(true);
		PlayerR p = PlayerRManager.player;
		Assert.Equal(15000, p.coins);
		p.setCoins(777);
		p.setDefense(12);
		p.setCurSelectedMainGun(5);
		p.setCurSelectedSubGun(7);
		// As the assertions read them back, setCTJ(true, 4, 1) shows as one competitive win with 4
		// kills, and setSTJ(false, 2, 0) as one sniper loss.
		p.setCTJ(true, 4, 1);
		p.setSTJ(false, 2, 0);
		p.setETJ(true, 9, 2);
		p.setGift3(true);
		p.addKillCount(6);
		Behind.Start(false);
		p = PlayerRManager.player;
		Assert.Equal(777, p.coins);
		Assert.Equal(12f, p.defense);
		Assert.Equal(5, p.curSelectedMainGun);
		Assert.Equal(7, p.curSelectedSubGun);
		// The per-mode win, loss and kill fields hold nothing until getCTJ loads them for the
		// current map.
		p.getCTJ(GameR.mapManager.curMapIndex);
		Assert.Equal(1, p.CWin);
		Assert.Equal(4, p.CKills);
		Assert.Equal(1, p.SLost);
		Assert.Equal(9, p.EKills);
		Assert.True(p.bGift3);
		Assert.Equal(6, p.killCount);
	}
}
