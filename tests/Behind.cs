/*
 * Puts the game into the state its own start-up leaves once the integrity check has passed, so
 * every test begins from a known engine, known statics and a known saved profile. NewProcess
 * resets everything to defaults. Start then builds the managers and the player from whatever
 * profile is on disk. Menu or Round load a scene on top of that. Tests run one at a time because
 * they all share these statics and one profile folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Tests begin behind the integrity check: they make what GameR.Awake makes after it.
/// </summary>
public static class Behind
{
	/// <summary>
	/// One folder per test process. Everything this process saves goes here, and it is wiped only
	/// on a fresh start.
	/// </summary>
	static readonly string dir = Path.Combine(Path.GetTempPath(), "gametests" + System.Environment.ProcessId);

	/// <summary>
	/// A new process: the engine, the statics and, unless kept, the saved profile start anew.
	/// </summary>
	public static void NewProcess(bool freshProfile)
	{
		Engine.Reset();
		Engine.Rethrow = true;
		// A fixed seed makes spawns and random rolls repeat from run to run, which the exact
		// counts and coin amounts in the tests rely on.
		Random.seed = 5;
		Application.persistentDataPath = dir;
		// The folder is kept when freshProfile is false, so Start(false) acts as a restart that
		// reads back what the last run saved.
		if (freshProfile && Directory.Exists(dir))
			Directory.Delete(dir, true);
		Directory.CreateDirectory(dir);
		// Every static the game keeps across scenes is reset from here on. A static added to the
		// game must be reset here too, or one test's value leaks into the next.
		GameR.purchase = null;
		GameR.mapManager = null;
		GameR.weaponManager = null;
		GameR.propManager = null;
		GameR.modeManager = null;
		GameR.gameManager = null;
		GameR.gameSoundRes = null;
		GameR.gameState = GameState.MODE;
		GameR.bSound = true;
		Egg.bHasEgg = false;
		PlayUI.gStartCoolTime = -100;
		GangsterQModeManager.eCount = 2;
		GangsterQModeManager.ai = 10;
		ZombieQModeManager.curSelectLevel = BreakBombModeManager.curSelectLevel = HostageRescueModeManager.curSelectLevel = 1;
		PlayerRManager.player = null;
		PlayerRManager.playerRManager = null;
		Scenes.Register();
	}

	public static void Start(bool freshProfile)
	{
		NewProcess(freshProfile);
		// The managers load saved state, so they must be built after NewProcess has pointed
		// persistentDataPath at the folder.
		GameR.purchase = new Purchase();
		GameR.mapManager = new MapManagerR();
		GameR.weaponManager = new WeaponManagerR();
		GameR.propManager = new PropManagerR();
		GameR.modeManager = new ModeManagerR();
		GameR.gameManager = new GameManagerR();
		// With nothing saved, sensitivity falls back to 0.3 and smooth speed to 0.5.
		GameR.sensitivityValue = PreviewLabs.PlayerPrefs.GetFloat(GameR.sensitivityStr, 0.3f);
		GameR.smoothSpeed = PreviewLabs.PlayerPrefs.GetFloat(GameR.smoothSpeedStr, 0.5f);
		PlayerRManager.player = new PlayerR();
	}

	static void Load(string scene)
	{
		Engine.LoadScene(scene);
		// The sound resources are taken from the object tagged Games and set before the first
		// Step, so code run in that step can use them.
		GameR.gameSoundRes = GameObject.FindGameObjectWithTag("Games").GetComponent<GameSoundResR>();
		Engine.Step();
	}

	public static void Menu()
	{
		Start(true);
		Load("menu");
	}

	// setup runs after the new start, before the map scene loads.
	public static void Round(int map, GameMode mode, System.Action setup = null)
	{
		// A round always starts on a fresh profile. The setup callback is the only point where a
		// test can change statics before the map scene reads them.
		Start(true);
		if (setup != null)
			setup();
		GameR.mapManager.SetCurMapIndex(map);
		GameR.modeManager.setCurMode(mode);
		Load("map" + map);
		// Three runs let the scene spawn its roles before the test looks them up by tag.
		Engine.Run(3);
	}

	public static void Click(string name)
	{
		Engine.Click(GameObject.Find(name));
	}
}
