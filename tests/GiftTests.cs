/*
 * Drives the gift panels through their buttons, and the coin message that the platform side sends
 * in, and checks coins, gifts and game state afterwards. Billing stays unpaid unless a test
 * switches it on for a single tap, so each gift is first asked for and refused, then granted.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Gifts through billing, and coins from outside.
/// </summary>
public class GiftTests
{
	static void Tap(string panel, string child, string button)
	{
		// Finds the button by the panel, child and button path, then steps once so the tap's
		// effects are in place before the test checks them.
		Engine.Click(GameObject.Find(panel).transform.FindChild(child).FindChild(button).gameObject);
		Engine.Step();
	}

	// The same tap once a test has set billing paid.
	static void PaidTap(string panel, string child, string button)
	{
		// Billing counts as paid for this one tap only, and later taps go unpaid again.
		AndroidActivity.SetPaid(true);
		Tap(panel, child, button);
		AndroidActivity.SetPaid(false);
	}

	[Fact]
	public void GiftIsShownClosedAskedUnpaidThenGrantedWhenATestSetsBillingPaid()
	{
		Behind.Menu();
		PlayerR p = PlayerRManager.player;
		// A new start offers nothing by itself.
		Assert.False(GiftUI.giftUIScript.giftUI.active);
		GiftUI.giftUIScript.ShowGiftUI();
		Assert.Equal(GameState.GIFT, GameR.gameState);
		Tap("GiftUI", "Gift", "Close");
		Assert.False(GiftUI.giftUIScript.giftUI.active);
		Assert.Equal(GameState.MODE, GameR.gameState);

		// The stun grenade count is read first, so the +10 check further down is relative to
		// whatever the profile started with.
		int stun = GameR.propManager.getGrenade((int)GRENADE.STUNGRENADE).getCount();
		GiftUI.giftUIScript.ShowGiftUI();
		Tap("GiftUI", "Gift", "Get");
		Assert.Contains(Debug.Lines, l => l.Contains("gift3 not paid"));
		Assert.False(p.bGift3);
		// A fresh profile holds 15000 coins and a refused gift leaves them as they are. The grant
		// adds 20000, which gives 35000.
		Assert.Equal(15000, p.coins);
		PaidTap("GiftUI", "Gift", "Get");
		Assert.True(p.bGift3);
		Assert.Equal(35000, p.coins);
		Assert.True(GameR.weaponManager.GetWeapon((int)GUNS.M4A1).active);
		Assert.Equal(stun + 10, GameR.propManager.getGrenade((int)GRENADE.STUNGRENADE).getCount());
		Assert.False(GiftUI.giftUIScript.giftUI.active);

		// A restart that keeps the profile: bGift3 was saved, so the gift panel no longer opens
		// and the state never becomes GIFT.
		Behind.Start(false);
		Engine.LoadScene("menu");
		Engine.Step();
		GiftUI.giftUIScript.ShowGiftUI();
		Assert.NotEqual(GameState.GIFT, GameR.gameState);
	}

	[Fact]
	public void NewPlayerGiftGrantedInTheMapSceneSwitchesToTheGivenGun()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		PlayerR p = PlayerRManager.player;
		Behind.Click("NewGift");
		Assert.Equal(GameState.NEWPGIFT, GameR.gameState);
		Tap("NewPGiftUI", "NewPGift", "Get");
		Assert.False(p.bGift1);
		PaidTap("NewPGiftUI", "NewPGift", "Get");
		Assert.True(p.bGift1);
		// Round starts on a fresh profile with 15000 coins, so this gift adds 5000.
		Assert.Equal(20000, p.coins);
		Assert.Equal(10, p.curSelectedGun);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal("" + p.coins, PlayUI.playUIScript.coinsCount.text);
	}

	[Fact]
	public void AddCoinsFromAndroidRefreshesTheStoreOrTheHudAndBadTextAddsNothing()
	{
		Behind.Menu();
		PlayerR p = PlayerRManager.player;
		p.addKillCount(3);
		AndroidActivity.UnitySendMessage("Games", "AddCoins", "250");
		Assert.Equal(15250, p.coins);
		// Adding coins also clears the kill count of 3 set above.
		Assert.Equal(0, p.killCount);
		Assert.Equal("15250", StoreFps1.storeScript.coins.text);

		// With Rethrow off, the engine swallows the parse failure on "lots" instead of failing the
		// test, and the coins stay at 15250.
		Engine.Rethrow = false;
		AndroidActivity.UnitySendMessage("Games", "AddCoins", "lots");
		Assert.Equal(15250, p.coins);

		Behind.Round(1, GameMode.CompetitiveMode);
		AndroidActivity.UnitySendMessage("Games", "AddCoins", "40");
		// The round started on a fresh profile, so 15000 + 40 = 15040, and the HUD label shows it
		// rather than the store label.
		Assert.Equal(15040, PlayerRManager.player.coins);
		Assert.Equal("15040", PlayUI.playUIScript.coinsCount.text);
	}
}
