/*
 * Builds a whole map scene in code, in an order the later steps rely on. It starts with the shared
 * Games object and the round's components. It then adds the map and effect prefabs kept in
 * GameResR, the point hierarchies, the GUI crosshair and joystick, and the cameras. Next comes the
 * player with its animator layers and twelve guns, and then the HUD panels, each wired to its UI
 * script. Several HUD steps look objects up by name with GameObject.Find, so the objects they name
 * must be created earlier in Build. ModePrefabs.Build runs last and adds the mode managers.
 */
using UnityEngine;

/// <summary>
/// The map scenes "map1".."map5" (one build; the map played is MapManagerR's): the Games object,
/// the player with its guns and animator, the cameras, spawn and hide points, the crosshair and
/// joystick, and the HUD with its panels. ModePrefabs adds the mode managers and the enemies.
/// Art and sound are blank placeholders.
/// </summary>
public static class MapScene
{
	/// <summary>
	/// With a null parent the object stays at the scene root; every other builder here goes through
	/// this one.
	/// </summary>
	static GameObject Obj(string name, Transform parent)
	{
		GameObject go = new GameObject(name);
		if (parent != null)
			go.transform.parent = parent;
		return go;
	}

	/// <summary>
	/// The position is set after parenting and is the world position, not an offset from the
	/// parent. P1 under a FreePoint at (6,0,25) is placed at world (0,0,28), not 28 units beyond
	/// it.
	/// </summary>
	static GameObject At(string name, Transform parent, Vector3 pos)
	{
		GameObject go = Obj(name, parent);
		go.transform.position = pos;
		return go;
	}

	/// <summary>
	/// The object is passed to Engine.MakePrefab before it is tagged; the maps, effects and decoy
	/// made this way are kept in GameResR fields.
	/// </summary>
	static GameObject Prefab(string name, string tag)
	{
		GameObject go = new GameObject(name);
		Engine.MakePrefab(go);
		go.tag = tag;
		return go;
	}

	/// <summary>
	/// Label, Sprite and Slider each add one bare NGUI widget to a new child, with no atlas or size
	/// set.
	/// </summary>
	static UILabel Label(string name, Transform parent)
	{
		return Obj(name, parent).AddComponent<UILabel>();
	}

	static UISprite Sprite(string name, Transform parent)
	{
		return Obj(name, parent).AddComponent<UISprite>();
	}

	static UISlider Slider(string name, Transform parent)
	{
		return Obj(name, parent).AddComponent<UISlider>();
	}

	// A button whose click keeps its name in BtnClick.btnname and sends functionName to target.
	static GameObject Btn(string name, Transform parent, MonoBehaviour target, string functionName)
	{
		GameObject go = Obj(name, parent);
		BtnClick b = go.AddComponent<BtnClick>();
		// Only the GameObject of target is stored, so functionName is sent to that object rather
		// than to the component itself.
		b.target = target.gameObject;
		b.functionName = functionName;
		return go;
	}

	/// <summary>
	/// Every GUITexture made here is tagged "GUI" and placed only by its pixel inset.
	/// </summary>
	static GUITexture Gui(string name, Transform parent, Rect inset)
	{
		GameObject go = Obj(name, parent);
		go.tag = "GUI";
		GUITexture g = go.AddComponent<GUITexture>();
		g.pixelInset = inset;
		return g;
	}

	static AudioClip Clip(string name)
	{
		return new AudioClip(name);
	}

	public static void Build()
	{
		// The Games object as in every scene, then the round's own parts.
		GameObject games = MenuScene.Games();
		games.AddComponent<AdjustGui>();
		GameResR res = games.AddComponent<GameResR>();
		games.AddComponent<EffectsManagerR>();
		ArmR arm = games.AddComponent<ArmR>();
		MoveR move = games.AddComponent<MoveR>();
		// GameSoundResPlayR takes its AudioSource from this object in Awake, and MenuScene.Games
		// has already added one, so it has to stay on the Games object.
		GameSoundResPlayR play = games.AddComponent<GameSoundResPlayR>();
		play.drinkMedkit = Clip("drinkMedkit");
		play.nice = Clip("nice");
		play.warning = Clip("warning");
		play.defuse = Clip("defuse");
		play.insertShell = Clip("insertShell");
		games.AddComponent<GamePlayR>();

		// Maps: each with a far wall that stops the shots that miss.
		res.maps = new GameObject[5];
		// Index i holds the prefab named "Map(i+1)", so res.maps[0] is Map1. Each Wall gets world
		// position (0,0,70) and a radius of 25.
		for (int i = 0; i < 5; i++)
		{
			res.maps[i] = Prefab("Map" + (i + 1), "MAP");
			At("Wall", res.maps[i].transform, new Vector3(0, 0, 70)).AddComponent<Collider>().radius = 25;
		}
		// The order of these names must match the ef indices read below: ef[0] is HitWall, and so
		// on up to ZombieDie at ef[4].
		string[] efs = { "HitWall", "BloodGreen", "BloodRed", "PlayerBlood", "ZombieDie" };
		GameObject[] ef = new GameObject[efs.Length];
		for (int i = 0; i < efs.Length; i++)
			ef[i] = Prefab(efs[i], "EF");
		res.hitWallEffect = ef[0];
		res.bloodOutEffectGreen = ef[1];
		res.bloodOutEffectRed = ef[2];
		res.playerbloodOutEffect = ef[3];
		res.zombieDieExplosion = ef[4];
		// The decoy prefab is tagged "Egg" and carries an Egg component and a Rigidbody of mass
		// 10.
		res.decoy = Prefab("Decoy", "Egg");
		res.decoy.AddComponent<Egg>();
		res.decoy.AddComponent<Rigidbody>().mass = 10;
		res.skybox1 = new Material("skybox1");
		res.skybox2 = new Material("skybox2");

		// Spawn, enemy and hide points.
		Transform pp = Obj("PlayerPosition", null).transform;
		pp.gameObject.tag = "PlayerPosition";
		Transform gp = Obj("GenerateGangstersPoints", null).transform;
		gp.gameObject.tag = "GenerateGangstersPoints";
		// For each i from 1 to 5 there is a PlayerPos at x = 2i and a "Map i" group holding a
		// FreePoint. The FreePoint has P1 and P2 six units to either side and three units further.
		// For i = 3 this gives PlayerPos3 (6,0,0), FreePoint (6,0,25), P1 (0,0,28) and P2
		// (12,0,28).
		for (int i = 1; i <= 5; i++)
		{
			At("PlayerPos" + i, pp, new Vector3(2 * i, 0, 0));
			Transform free = At("FreePoint", Obj("Map" + i, gp).transform, new Vector3(2 * i, 0, 25)).transform;
			At("P1", free, new Vector3(2 * i - 6, 0, 28));
			At("P2", free, new Vector3(2 * i + 6, 0, 28));
		}
		// This makes three HidePoints, at x = -10, 0 and 10, all at z = 18.
		for (int i = 0; i < 3; i++)
			At("HidePoint" + i, null, new Vector3(10 * i - 10, 0, 18)).tag = "HidePoint";

		// Crosshair and joystick.
		Transform arms = Obj("Arms", null).transform;
		// The four bars surround the point (400,300). ArmUp spans y 306–318 and ArmDown y 282–294,
		// while ArmRight spans x 406–418 and ArmLeft x 382–394, which leaves a 12-pixel gap in the
		// middle.
		arm.arms = new GUITexture[] {
			Gui("ArmUp", arms, new Rect(398, 306, 4, 12)), Gui("ArmDown", arms, new Rect(398, 282, 4, 12)),
			Gui("ArmRight", arms, new Rect(406, 298, 12, 4)), Gui("ArmLeft", arms, new Rect(382, 298, 12, 4)) };
		move.joyStickBg = Gui("JoyStickBg", null, new Rect(36, 36, 128, 128));
		move.joyStick = Gui("JoyStick", null, new Rect(68, 68, 64, 64));
		// The Joystick component sits on the knob texture, and both textures start inactive.
		move.leftJoystick = move.joyStick.gameObject.AddComponent<Joystick>();
		move.joyStickBg.gameObject.SetActive(false);
		move.joyStick.gameObject.SetActive(false);

		// Cameras: the follow camera is the unshaken pose; the main camera trails the same way and
		// ShakeCamera adds the kick to it. Built before the player, whose LateUpdate shakes.
		ARPGFollowCameraController follow = Obj("CameraFollow", null).AddComponent<ARPGFollowCameraController>();
		GameObject main = Obj("Main Camera", null);
		main.tag = "MainCamera";
		main.AddComponent<Camera>();
		ARPGFollowCameraController2 follow2 = main.AddComponent<ARPGFollowCameraController2>();
		ShakeCamera shake = Obj("ShakePivot", null).AddComponent<ShakeCamera>();
		// ShakeCamera is handed the follow camera's transform, not the main camera object.
		shake.camera = follow.transform;

		// The player: PlayerObj is moved to PlayerPosN; its child "Player" is what enemies chase
		// and hurt, and what the player's scripts move and turn.
		Transform po = Obj("PlayerObj", null).transform;
		po.gameObject.tag = "PlayerObj";
		GameObject pl = Obj("Player", po);
		pl.tag = "Player";
		// Layer 0 is driven by the parameter iBLState and layer 1 by iNLState.
		Animator anim = pl.AddComponent<Animator>();
		// Idle, Walk and Run loop; the others go back to Idle once played through.
		string[] bl = { "Idle", "Walk", "Run", "Shoot", "Reload", "Insert" };
		float[] bll = { 1, 1, 0.8f, 0.5f, 1.5f, 0.8f };
		for (int i = 0; i < bl.Length; i++)
			anim.MapState(0, "iBLState", i + 1, bl[i], bll[i], i < 3);
		string[] nl = { "Idle", "Shoot", "Reload", "Insert" };
		float[] nll = { 1, 0.5f, 1.5f, 0.8f };
		for (int i = 0; i < nl.Length; i++)
			anim.MapState(1, "iNLState", i + 1, nl[i], nll[i], i == 0);
		// Both layers default to Idle with value 1, the first value mapped on each.
		anim.SetDefaultState(0, "Idle", 1);
		anim.SetDefaultState(1, "Idle", 1);
		pl.AddComponent<PlayerRManager>();
		// TowardTo is placed at world (0,1,0).
		At("TowardTo", pl.transform, new Vector3(0, 1, 0)).tag = "TowardTo";
		// Both camera controllers follow the Player child, not PlayerObj.
		follow.target = follow2.target = pl.transform;
		Transform mount = At("GunMount", pl.transform, new Vector3(0.3f, 1.4f, 0.5f)).transform;
		// res.weapons keeps the order of this list, so res.weapons[11] is v_grenade, the gun that
		// receives the "grenade" child below.
		string[] guns = { "v_ak47", "v_m3", "v_m249", "v_ump45", "v_spas12ex2_2", "v_m4a1", "v_mp5", "v_awp", "v_deagle", "v_sfgun", "v_ak47gold", "v_grenade" };
		string[] clips = { "idle", "draw", "shoot1", "shootfast", "reload", "pullpin", "throw", "deploy" };
		// lens runs parallel to clips, so each gun's "reload" clip is given 1.5 and "shoot1" 0.3.
		float[] lens = { 1, 0.5f, 0.3f, 0.3f, 1.5f, 0.6f, 0.5f, 0.5f };
		res.weapons = new GameObject[guns.Length];
		for (int i = 0; i < guns.Length; i++)
		{
			GameObject g = Obj(guns[i], mount);
			Animation a = g.AddComponent<Animation>();
			for (int c = 0; c < clips.Length; c++)
				a.AddClip(clips[c], lens[c]);
			g.AddComponent<SniperAnim>().gun = g;
			// Every gun starts inactive, and each SniperAnim is pointed at its own gun.
			g.SetActive(false);
			res.weapons[i] = g;
		}
		Obj("grenade", res.weapons[11].transform).AddComponent<Rigidbody>();
		// The fire effect hangs under GunMount, with a particle system on its Flash child.
		res.fireEffect = Obj("FireEffect", mount);
		Obj("Flash", res.fireEffect.transform).AddComponent<ParticleSystem>();

		// The HUD.
		Transform root = Obj("UI Root", null).transform;
		PlayUI ui = Obj("PlayUI", root).AddComponent<PlayUI>();
		Transform hud = Obj("Play", ui.transform).transform;
		ui.playUI = hud.gameObject;
		// All thirteen buttons call the same PlayUI.PlayBtnResponse, and a click is told apart
		// only by the name kept in BtnClick.btnname, so these names are part of that handshake.
		string[] btns = { "ReloadBtn", "Sniper", "Pause", "Jump", "Crouch", "SwitchBtn", "ClipCount", "MedicalBtn", "GenageBtn", "Decoy", "RecommandWP", "NewGift", "Zoom" };
		foreach (string b in btns)
			Btn(b, hud, ui, "PlayBtnResponse");
		// FireBtn uses FireBtnClick instead of BtnClick.
		Obj("FireBtn", hud).AddComponent<FireBtnClick>();
		ui.cameraFovS = Slider("CameraFov", hud);
		// The slider starts at 0.5, and every change calls PlayUI.DoCameraFovS.
		ui.cameraFovS.value = 0.5f;
		ui.cameraFovS.onChange.Add(new EventDelegate(ui, "DoCameraFovS"));
		ui.cameraFovS.gameObject.AddComponent<CameraSliderClick>();
		ui.sniperShot = Obj("SniperShot", hud);
		ui.slight = Obj("Sight", hud);
		ui.gunClip = Label("GunClip", hud);
		ui.medicalCount = Label("MedicalCount", hud);
		ui.coinsCount = Label("CoinsCount", hud);
		ui.eggCount = Label("EggCount", hud);
		ui.gCount = Label("GCount", hud);
		ui.killCount = Label("KillCount", hud);
		ui.medicalSS = Sprite("MedicalSS", hud);
		ui.clipSS = Sprite("ClipSS", hud);
		ui.gSS = Sprite("GSS", hud);
		ui.eggSS = Sprite("EggSS", hud);
		// Find works by name. By this point both the Decoy prefab and the Decoy HUD button carry
		// that name.
		ui.egg = GameObject.Find("Decoy");
		ui.eggBtn = ui.egg;
		ui.bloodSlider = Slider("Blood", hud);
		ui.eggCool = Sprite("Cool", Obj("EggCool", hud).transform);
		ui.gCool = Sprite("GCool", hud);
		ui.snperIcon = Obj("SniperIcon", hud);
		ui.genageSprite = Sprite("GenageSprite", hud);
		// This finds the RecommandWP button created in the loop above and puts the TjWp sprite
		// under it.
		ui.tjWpSprite = Sprite("TjWp", GameObject.Find("RecommandWP").transform);
		ui.curLevel = Label("CurLevel", Obj("Level", hud).transform);
		ui.leftTime = Label("LeftTime", Obj("Time", hud).transform);
		ui.task = Label("Task", hud);
		ui.taskname = Label("TaskName", Obj("TaskPanel", hud).transform);
		ui.ydPanel = Obj("YDPanel", hud);

		QDT qdt = Obj("QDT", root).AddComponent<QDT>();
		Transform q = qdt.transform;
		qdt.enemyBlood = Slider("EnemyBlood", q);
		qdt.enemyBloodS = Slider("EnemyBloodS", q);
		qdt.wave = Label("Wave", q);
		qdt.wave.gameObject.AddComponent<TweenScale>();
		qdt.headShot = Obj("HeadShot", q).AddComponent<TweenAlpha>();
		qdt.rounds = Obj("Rounds", q).AddComponent<TweenPosition>();
		qdt.roundCount = Label("RoundCount", qdt.rounds.transform);
		qdt.breakBombSlider = Slider("BreakBomb", q);
		qdt.rescueHostageSlider = Slider("RescueHostage", q);
		qdt.warning = Obj("Warning", q).AddComponent<TweenAlpha>();
		qdt.win = Obj("Win", q);
		qdt.lost = Obj("Lost", q);
		qdt.resultTSWin = qdt.win.AddComponent<TweenScale>();
		qdt.resultTSLost = qdt.lost.AddComponent<TweenScale>();
		qdt.coinsLabel = Label("Coins", q);
		// Each of the three BloodBricks starts fully transparent, with a disabled TweenAlpha
		// targeting 0, stored in index order.
		qdt.tweenAlpha = new TweenAlpha[3];
		for (int i = 0; i < 3; i++)
		{
			UISprite brick = Sprite("BloodBrick" + i, q);
			brick.alpha = 0;
			TweenAlpha ta = brick.gameObject.AddComponent<TweenAlpha>();
			ta.to = 0;
			ta.enabled = false;
			qdt.tweenAlpha[i] = ta;
		}

		PauseUI pause = Obj("PauseUI", root).AddComponent<PauseUI>();
		pause.pauseUI = Obj("Pause Panel", pause.transform);
		Btn("Resume", pause.pauseUI.transform, pause, "PauseBtnResponse");
		Btn("BackMenu", pause.pauseUI.transform, pause, "PauseBtnResponse");

		OverUI over = Obj("OverUI", root).AddComponent<OverUI>();
		Transform op = Obj("Over Panel", over.transform).transform;
		over.overUI = op.gameObject;
		over.win = Obj("Won", op);
		over.lost = Obj("Lost", op);
		over.coinsLabel = Label("RoundCoins", op);
		Btn("Again", op, over, "OverBtnResponse");
		// Only Next is kept, because OverUI shows it or hides it depending on the result.
		over.nextBtn = Btn("Next", op, over, "OverBtnResponse");
		Btn("OverMenu", op, over, "OverBtnResponse");

		TJWpUI tj = Obj("TJWpUI", root).AddComponent<TJWpUI>();
		Transform tp = Obj("TJ Panel", tj.transform).transform;
		tj.tjWpUI = tp.gameObject;
		tj.wpSprite = Sprite("Weapon", tp);
		tj.wpName = Label("WpName", tp);
		tj.price = Label("Price", tp);
		Btn("TJBuyBtn", tp, tj, "TJWpBtnResponse");
		Btn("TJCloseBtn", tp, tj, "TJWpBtnResponse");

		ShowMessage msg = Obj("ShowMessage", root).AddComponent<ShowMessage>();
		msg.label = Label("Msg", msg.transform);

		NewPGiftUI newp = Obj("NewPGiftUI", root).AddComponent<NewPGiftUI>();
		newp.newpGiftUI = Obj("NewPGift", newp.transform);
		newp.newpGiftScale = newp.newpGiftUI.AddComponent<TweenScale>();
		Btn("Close", newp.newpGiftUI.transform, newp, "NewPGiftBtnResponse");
		Btn("Get", newp.newpGiftUI.transform, newp, "NewPGiftBtnResponse");
		// This finds the NewGift HUD button made in the button loop above.
		newp.libaoObj = GameObject.Find("NewGift");

		// This runs last, after the player and HUD exist.
		ModePrefabs.Build();
	}
}
