/*
 * Plays a round of each game mode in the map scene. The helpers aim by moving each enemy onto the
 * crosshair's ray while the fire button is held, then step frames until a kill, a rescue or the
 * end of the round. After the round, most tests restart with the profile kept and read back the
 * saved level, stars, coins and stats from the menu. The last tests cover losing on the clock and
 * losing when the player falls.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>
/// A round of each mode played in the map scene by the player's own fire (the
/// enemy is put on the crosshair's ray, as if the player had turned to it) and presses, then the
/// rules the modes rest on.
/// </summary>
public class ModeTests
{
	static PlayerR P { get { return PlayerRManager.player; } }
	static ModeManagerR M { get { return GameR.modeManager; } }

	static List<RoleImp> Roles(string tag)
	{
		// Collects the RoleImp component of every object that carries the tag.
		List<RoleImp> l = new List<RoleImp>();
		foreach (GameObject g in GameObject.FindGameObjectsWithTag(tag))
			l.Add(g.GetComponent<RoleImp>());
		return l;
	}

	// The role's head (or body) put on the crosshair's ray, 8 units out, until the player's held
	// fire button has killed it.
	static void Shoot(RoleImp r, bool head)
	{
		// armVec3 is the crosshair's screen point, and the ray runs from the main camera through
		// it.
		Ray ray = Camera.mainCamera.ScreenPointToRay(GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>().armVec3);
		GameObject fire = GameObject.Find("FireBtn");
		Engine.Press(fire, true);
		// r != null also ends the loop when the role's object has been destroyed. The loop stops
		// after 300 steps at most.
		for (int i = 0; i < 300 && r != null && r.roleState != RoleState.Die; i++)
		{
			// Each frame, the role moves by the gap between its aim point (the head, or one unit
			// above its origin) and the ray's point 8 units out. The aim point stays on the ray
			// even while the role walks.
			r.transform.position += ray.GetPoint(8) - (head ? r.headObj.position : r.transform.position + Vector3.up);
			Engine.Step();
		}
		Engine.Press(fire, false);
		Assert.True(r == null || r.roleState == RoleState.Die);
	}

	static void ShootAll(string tag)
	{
		foreach (RoleImp r in Roles(tag))
			Shoot(r, false);
	}

	static void RunUntil(System.Func<bool> done, float seconds)
	{
		// Counts 30 steps a second, so 15 seconds allows at most 450 steps. The final assert fails
		// if the condition still doesn't hold.
		for (int i = 0; i < seconds * 30 && !done(); i++)
			Engine.Step();
		Assert.True(done());
	}

	static bool Over()
	{
		return GameR.gameState == GameState.GAMEOVER;
	}

	static void StandAt(Vector3 p)
	{
		PlayerRManager.playerRManager.transform.position = p;
	}

	// A new start that keeps the profile, on the menu.
	static StoreFps1 Menu()
	{
		// Loads the menu on the kept profile, and sets the sound resources the same way
		// Behind.Load does.
		Behind.Start(false);
		Engine.LoadScene("menu");
		GameR.gameSoundRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResR>();
		Engine.Step();
		return StoreFps1.storeScript;
	}

	static bool Star(int level, int star)
	{
		return StoreFps1.storeScript.level.FindChild("Level" + level).FindChild("Stars" + star).gameObject.activeSelf;
	}

	static int Stars(float blood)
	{
		// Blood above 66.67 gives 3 stars, above 33.33 gives 2, and anything lower gives 1. For
		// example, 70 gives 3 and 50 gives 2.
		return blood > 200 / 3f ? 3 : (blood > 100 / 3f ? 2 : 1);
	}

	[Fact]
	public void ZombieRoundWavesChaseHitAndDieThenLevelAndStarsShowOnTheGrid()
	{
		Behind.Round(1, GameMode.ZombieMode);
		// Level 1: one zombie, then one medium boss.
		List<RoleImp> z = Roles("Zombie");
		Assert.Single(z);
		Assert.Equal(ZMB.Zombie, ((ZombieQ)z[0]).GetZmb());
		Assert.Equal(1.8f, z[0].attackforce, 3);
		RunUntil(delegate { return P.blood < 100; }, 15);
		Assert.Equal(RoleState.Fighting, z[0].roleState);
		int coins = P.coins;
		Shoot(z[0], false);
		Assert.Equal(1, ZombieQModeManager.killedCount);
		Assert.True(P.coins > coins);
		// 3.2 seconds covers the pause before the next wave spawns.
		Engine.RunSeconds(3.2f);
		z = Roles("Zombie");
		Assert.Single(z);
		Assert.Equal(ZMB.MediumBoss, ((ZombieQ)z[0]).GetZmb());
		Assert.Equal("2", QDT.qdt.roundCount.text);
		Shoot(z[0], true);
		Assert.Equal(1, ZombieQModeManager.headshots);
		RunUntil(Over, 2);
		Assert.True(GameR.gameManager.bWin);
		Assert.True(OverUI.overUIScript.win.activeSelf);
		int stars = Stars(P.blood);
		coins = P.coins;

		StoreFps1 s = Menu();
		Assert.Equal(coins, P.coins);
		// Winning level 1 unlocks level 2, which the zombie screen then selects.
		Assert.Equal(2, M.getZombieModeLevel(0));
		Assert.Equal(stars, M.getStars(GameMode.ZombieMode, 0, 1));
		GameR.mapManager.SetCurMapIndex(1);
		Behind.Click("LevelBtn");
		Behind.Click("03ZombieBtn");
		Assert.Equal(2, ZombieQModeManager.curSelectLevel);
		Assert.True(Star(1, stars));
		Assert.False(Star(2, 1));
		Behind.Click("rankBtn");
		// On the rank screen, the hostageModes[0] label shows the zombie level here.
		Assert.Equal("2", s.hostageModes[0].text);
	}

	[Fact]
	public void CompetitiveSniperAndKnifeGangstersFightBackAndAreAllKilledStatsSaved()
	{
		GameMode[] modes = { GameMode.CompetitiveMode, GameMode.SniperMode, GameMode.KnifeMode };
		foreach (GameMode mode in modes)
		{
			// These values are set in setup so that the spawn uses them, giving three gangsters
			// with a roleAi of 40.
			Behind.Round(1, mode, delegate { GangsterQModeManager.eCount = 3; GangsterQModeManager.ai = 40; });
			List<RoleImp> g = Roles("Gangsters");
			Assert.Equal(3, g.Count);
			Assert.Equal(40f, g[0].roleAi);
			// They come and hurt the player: with guns from afar, with knives only within reach.
			RunUntil(delegate { return P.blood < 100; }, 20);
			if (mode == GameMode.KnifeMode)
				Assert.Contains(g, delegate(RoleImp r) { return r.NearTarget(r.towardPlayer); });
			int coins = P.coins;
			Shoot(g[0], true);
			Shoot(g[1], false);
			Assert.False(Over());
			Shoot(g[2], false);
			RunUntil(Over, 2);
			Assert.True(GameR.gameManager.bWin);
			// Knife mode has its own reward formula, and sniper mode is paid by the competitive
			// one. The arguments are 3 kills, 1, and an ai of 40.
			int reward = mode == GameMode.KnifeMode ? NumericalKnifeModeManager.rewardCoins(3, 1, 40) : NumericalCompetitiveModeManager.rewardCoins(3, 1, 40);
			Assert.Equal(coins + reward, P.coins);

			StoreFps1 s = Menu();
			Assert.Equal(coins + reward, P.coins);
			Assert.Equal(3, P.killCount);
			if (mode == GameMode.CompetitiveMode)
			{
				P.getCTJ(1);
				// getCTJ(1) loads map 1's competitive stats before they are read: 1 win, 0 losses,
				// 3 kills and 1 headshot, from g[0].
				Assert.Equal(new int[] { 1, 0, 3, 1 }, new int[] { P.CWin, P.CLost, P.CKills, P.CHeadShots });
				Behind.Click("rankBtn");
				Assert.Equal("1", s.customModes[0].text);
			}
			else if (mode == GameMode.SniperMode)
				Assert.Equal(new int[] { 1, 3, 1 }, new int[] { P.SWin, P.SKills, P.SHeadShots });
			else
				Assert.Equal(new int[] { 1, 3, 1 }, new int[] { P.KWin, P.KKills, P.KHeadShots });
		}
	}

	[Fact]
	public void BreakBombGangstersAndABombStandingAtItDefusesItAndWins()
	{
		Behind.Round(1, GameMode.BreakBomb);
		Assert.Equal(4, Roles("Gangsters").Count);
		GameObject[] bombs = GameObject.FindGameObjectsWithTag("Bomb");
		Assert.Single(bombs);
		Assert.Equal(80f, BreakBombModeManager.timeLimit);
		Shoot(Roles("Gangsters")[0], true);
		// The gangster shot first is already dead, so Shoot returns at once for it.
		ShootAll("Gangsters");
		Assert.Equal(4, BreakBombModeManager.killedCount);
		Assert.False(Over());
		int coins = P.coins;

		// Standing at the bomb fills the slider; stepping away stops it.
		StandAt(bombs[0].transform.position);
		Engine.RunSeconds(1);
		Assert.True(QDT.qdt.breakBombSlider.gameObject.activeSelf);
		StandAt(bombs[0].transform.position + new Vector3(5, 0, 0));
		Engine.RunSeconds(4);
		Assert.False(QDT.qdt.breakBombSlider.gameObject.activeSelf);
		// Stepping away resets the defusing: the slider hides and no bomb is counted.
		Assert.Equal(0, BreakBombModeManager.hasBreakedBombCount);
		StandAt(bombs[0].transform.position);
		RunUntil(Over, 4);
		Assert.Equal(1, BreakBombModeManager.hasBreakedBombCount);
		// The bomb object is destroyed on defuse, and the engine's overloaded == makes a destroyed
		// object equal null.
		Assert.True(bombs[0] == null);
		Assert.True(GameR.gameManager.bWin);
		Assert.Equal(coins + NumericalBreakBombModeManager.rewardCoins(4, 1, BreakBombModeManager.ai), P.coins);
		int stars = Stars(P.blood);

		Menu();
		Assert.Equal(2, M.getBombBreakModeLevel(0));
		Assert.Equal(stars, M.getStars(GameMode.BreakBomb, 0, 1));
		GameR.mapManager.SetCurMapIndex(1);
		Behind.Click("LevelBtn");
		Behind.Click("02BreakBombBtn");
		Assert.Equal(2, BreakBombModeManager.curSelectLevel);
		Assert.True(Star(1, stars));
	}

	[Fact]
	public void HostageRescueGangstersAndHostagesEachRescueCountsAllRescuedWins()
	{
		Behind.Round(1, GameMode.HostageRescue, delegate { HostageRescueModeManager.curSelectLevel = 2; });
		// Level 2: three gangsters and two hostages, 60 s.
		Assert.Equal(3, Roles("Gangsters").Count);
		GameObject[] hostages = GameObject.FindGameObjectsWithTag("Hostage");
		Assert.Equal(2, hostages.Length);
		Assert.Equal(60f, HostageRescueModeManager.timeLimit);
		ShootAll("Gangsters");
		StandAt(hostages[0].transform.position);
		RunUntil(delegate { return HostageRescueModeManager.hasRescueHostageCount == 1; }, 4);
		Assert.Equal("1/2", PlayUI.playUIScript.task.text);
		Assert.False(Over());
		StandAt(hostages[1].transform.position);
		RunUntil(Over, 4);
		Assert.True(GameR.gameManager.bWin);
		int stars = Stars(P.blood);

		Menu();
		Assert.Equal(3, M.getHostageRescueModeLevel(0));
		Assert.Equal(stars, M.getStars(GameMode.HostageRescue, 0, 2));
		// Only level 2 was played, so level 1 keeps 0 stars.
		Assert.Equal(0, M.getStars(GameMode.HostageRescue, 0, 1));
	}

	[Fact]
	public void EliteWavesOfGangstersAndZombiesUntilThePlayerFallsBestKillsSaved()
	{
		M.setCurMode(GameMode.EliteMode);
		Behind.Round(1, GameMode.EliteMode);
		// Wave n: n + 1 gangsters and n zombies.
		Assert.Equal(2, Roles("Gangsters").Count);
		Assert.Single(Roles("Zombie"));
		Assert.Equal("Wave 1", QDT.qdt.wave.text);
		Shoot(Roles("Zombie")[0], true);
		ShootAll("Gangsters");
		Assert.Equal(3, EliteQModeManager.killedCount);
		Assert.Equal(1, EliteQModeManager.headshots);
		Engine.RunSeconds(3.2f);
		Assert.Equal("Wave 2", QDT.qdt.wave.text);
		Assert.Equal(3, Roles("Gangsters").Count);
		Assert.Equal(2, Roles("Zombie").Count);
		Assert.False(Over());
		// At 5 blood, the enemies finish the player within 30 seconds. The best kill count of 3 is
		// saved to EKills.
		P.setBlood(5);
		RunUntil(Over, 30);
		Assert.False(GameR.gameManager.bWin);
		Assert.True(OverUI.overUIScript.lost.activeSelf);

		Menu();
		Assert.Equal(3, P.EKills);
	}

	[Fact]
	public void ZombieWavesComeInOrderZombiesThenMediumBossesThenABossWithTheirOwnNumbers()
	{
		Behind.Round(1, GameMode.ZombieMode, delegate { ZombieQModeManager.curSelectLevel = 3; });
		// Level 3: 3 zombies, 3 medium bosses, 1 boss; 20 s an enemy.
		Assert.Equal(140f, ZombieQModeManager.timeLimit);
		ZMB[] kinds = { ZMB.Zombie, ZMB.MediumBoss, ZMB.Boss };
		ZType[] bodies = { ZType.Zombie1, ZType.Zombie2, ZType.Boss };
		int[] sizes = { 3, 3, 1 };
		float[] atk = { 5.4f, 10.8f, 10.8f };
		for (int w = 0; w < 3; w++)
		{
			List<RoleImp> z = Roles("Zombie");
			Assert.Equal(sizes[w], z.Count);
			Assert.Equal("" + (w + 1), QDT.qdt.roundCount.text);
			foreach (RoleImp r in z)
			{
				ZombieQ q = (ZombieQ)r;
				Assert.Equal(kinds[w], q.GetZmb());
				Assert.Equal(bodies[w], q.GetZType());
				Assert.Equal(atk[w], r.attackforce, 3);
				// The enemies are hit directly until they die, with no aiming, because only the
				// waves' makeup is under test.
				while (r != null && r.roleState != RoleState.Die)
					r.OnHit(true);
			}
			Assert.False(Over());
			Engine.RunSeconds(3.2f);
		}
		// The boss alone has a death clip: its body stays until the next clear.
		Assert.Single(GameObject.FindGameObjectsWithTag("GangstersDeath"));
		Assert.True(Over());
		Assert.True(GameR.gameManager.bWin);
		// Winning level 3 unlocks level 4.
		Assert.Equal(4, M.getZombieModeLevel(0));
	}

	[Fact]
	public void RoundsWithAClockAreLostWhenTimeRunsOutAndUnlockNothing()
	{
		GameMode[] modes = { GameMode.ZombieMode, GameMode.BreakBomb, GameMode.HostageRescue };
		float[] limits = { 40, 80, 60 };
		for (int i = 0; i < modes.Length; i++)
		{
			Behind.Round(1, modes[i]);
			foreach (RoleImp r in Roles(i == 0 ? "Zombie" : "Gangsters"))
			{
				// The enemies are made harmless, so only the clock can end the round.
				r.SetAttackforce(0);
				r.SetHitPlayRandom(0);
			}
			// A panel opened and closed hands the round back with its clock going.
			Behind.Click(i == 1 ? "RecommandWP" : "NewGift");
			Engine.RunSeconds(1);
			Behind.Click(i == 1 ? "TJCloseBtn" : "Close");
			// Three seconds short of the limit the round must still be on, and it must end within
			// the next 3 seconds. At level 1 the limits are 40, 80 and 60 seconds.
			Engine.RunSeconds(limits[i] - 3);
			Assert.False(Over());
			RunUntil(Over, 3);
			Assert.False(GameR.gameManager.bWin);
			Assert.True(OverUI.overUIScript.lost.activeSelf);
			// All three mode levels stay at 1, so losing unlocks nothing.
			Assert.Equal(new int[] { 1, 1, 1 }, new int[] { M.getZombieModeLevel(0), M.getBombBreakModeLevel(0), M.getHostageRescueModeLevel(0) });
			Assert.Equal(0, M.getStars(modes[i], 0, 1));
		}
	}

	[Fact]
	public void RoundsAreLostWhenThePlayerFallsAndTheLossIsCounted()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		Shoot(Roles("Gangsters")[0], false);
		P.setBlood(5);
		RunUntil(Over, 30);
		Assert.False(GameR.gameManager.bWin);
		Assert.Equal(1, GangsterQModeManager.killedCount);
		Menu();
		P.getCTJ(1);
		// The result is 0 wins, 1 loss and 1 kill, from the gangster shot before the fall.
		Assert.Equal(new int[] { 0, 1, 1 }, new int[] { P.CWin, P.CLost, P.CKills });

		Behind.Round(1, GameMode.ZombieMode);
		P.setBlood(1);
		RunUntil(Over, 15);
		Assert.False(GameR.gameManager.bWin);
		// A lost zombie round leaves the level at 1.
		Assert.Equal(1, M.getZombieModeLevel(0));
	}
}
