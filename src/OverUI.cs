/*
 * Ends a round once. ShowGameOver returns early if the state is already GAMEOVER; otherwise it
 * sets that state, hides the HUD, saves through SaveRound, and shows the win or lost panel with
 * the reward coins. OverBtnResponse then reloads this scene or loads scene 0, according to the
 * clicked button's name.
 */
using UnityEngine;

/// <summary>
/// The result panel. ShowGameOver(0 win / 1 lost) ends the round, saves what it earned and offers
/// Again, Next (a won level) and OverMenu.
/// </summary>
public class OverUI : MonoBehaviour {
	public static OverUI overUIScript;
	public GameObject overUI;
	public GameObject win;
	public GameObject lost;
	public GameObject nextBtn;
	public UILabel coinsLabel;

	void Awake () {
		overUIScript = this;
		// The panel is hidden in Awake and stays off until the first ShowGameOver.
		overUI.SetActive(false);
	}

	public void ShowGameOver (int result) {
		// This guard stops a second call from saving the round twice.
		if(GameR.gameState == GameState.GAMEOVER)
			return;
		bool bWin = result == 0;
		GameR.SetGameState(GameState.GAMEOVER);
		PlayUI.playUIScript.ShowPlay(false);
		int level = SaveRound(bWin);
		overUI.SetActive(true);
		win.SetActive(bWin);
		lost.SetActive(!bWin);
		// Next shows only for a win with a level, so modes that return 0 never offer it.
		nextBtn.SetActive(bWin && level > 0);
		// GameManagerR.rewardCoins already includes this round's coins, added by SaveRound.
		coinsLabel.text = "+" + GameManagerR.rewardCoins;
		GameR.gameManager.AddYDCount();
	}

	/// <summary>
	/// Saves the round's stats, unlocked level, stars, kills and coins; returns the level played,
	/// or 0 in modes without levels.
	/// </summary>
	int SaveRound (bool bWin) {
		PlayerR player = PlayerRManager.player;
		ModeManagerR mm = GameR.modeManager;
		// The map index is zero-based here, so map 3 is stored under 2.
		int map = GameR.mapManager.GetCurMapIndex() - 1;
		int level = 0, kills = 0, heads = 0, coins = 0;
		switch(mm.curMode) {
		case GameMode.ZombieMode:
			level = ZombieQModeManager.curSelectLevel;
			kills = ZombieQModeManager.killedCount;
			// A level is unlocked only when the player wins the highest unlocked level or a later
			// one. With level 4 unlocked, winning 4 unlocks 5, while winning 2 changes nothing.
			// Zombie mode earns no coins here.
			if(bWin && level >= mm.getZombieModeLevel(map))
				mm.setZombieModeLevel(map, level + 1);
			break;
		case GameMode.BreakBomb:
			level = BreakBombModeManager.curSelectLevel;
			kills = BreakBombModeManager.killedCount;
			heads = BreakBombModeManager.headshots;
			coins = NumericalBreakBombModeManager.rewardCoins(kills, heads, BreakBombModeManager.ai);
			if(bWin && level >= mm.getBombBreakModeLevel(map))
				mm.setBombBreakModeLevel(map, level + 1);
			break;
		case GameMode.HostageRescue:
			level = HostageRescueModeManager.curSelectLevel;
			kills = HostageRescueModeManager.killedCount;
			heads = HostageRescueModeManager.headshots;
			coins = NumericalHostageRescueModeManager.rewardCoins(kills, heads, HostageRescueModeManager.ai);
			if(bWin && level >= mm.getHostageRescueModeLevel(map))
				mm.setHostageRescueModeLevel(map, level + 1);
			break;
		case GameMode.EliteMode:
			kills = EliteQModeManager.killedCount;
			heads = EliteQModeManager.headshots;
			coins = NumericalEliteModeManager.rewardCoins(kills, heads, GangsterQModeManager.ai);
			player.setETJ(bWin, kills, heads);
			break;
		// The default case covers Competitive, Sniper and Knife, and any other mode.
		default:
			kills = GangsterQModeManager.killedCount;
			heads = GangsterQModeManager.headshots;
			if(mm.curMode == GameMode.KnifeMode) {
				coins = NumericalKnifeModeManager.rewardCoins(kills, heads, GangsterQModeManager.ai);
				player.setKTJ(bWin, kills, heads);
			} else {
				coins = NumericalCompetitiveModeManager.rewardCoins(kills, heads, GangsterQModeManager.ai);
				if(mm.curMode == GameMode.SniperMode)
					player.setSTJ(bWin, kills, heads);
				else
					player.setCTJ(bWin, kills, heads);
			}
			break;
		}
		if(bWin && level > 0) {
			// 3 stars above two thirds of the blood, 2 above a third, else 1.
			int stars = player.blood > 200 / 3f ? 3 : (player.blood > 100 / 3f ? 2 : 1);
			// The saved stars only ever go up.
			if(stars > mm.getStars(mm.curMode, map, level))
				mm.setStars(mm.curMode, map, level, stars);
		}
		GameManagerR.rewardCoins += coins;
		player.setCoins(player.coins + coins);
		player.addKillCount(kills);
		return level;
	}

	public void OverBtnResponse () {
		string bname = BtnClick.btnname;
		if("Again".Equals(bname)) {
			Application.LoadLevel(Application.loadedLevel);
		} else if("Next".Equals(bname)) {
			switch(GameR.modeManager.curMode) {
			case GameMode.ZombieMode:
				// The selected level goes up by one before the same scene is reloaded.
				ZombieQModeManager.curSelectLevel++;
				break;
			case GameMode.BreakBomb:
				BreakBombModeManager.curSelectLevel++;
				break;
			case GameMode.HostageRescue:
				HostageRescueModeManager.curSelectLevel++;
				break;
			}
			Application.LoadLevel(Application.loadedLevel);
		} else if("OverMenu".Equals(bname)) {
			Application.LoadLevel(0);
		}
	}
}
