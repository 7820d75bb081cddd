/*
 * Drives whole rounds through the map scene one frame at a time. Each test starts a round with
 * Behind.Round, then feeds it button clicks, touches, gesture messages and fire presses through
 * Engine and Input. It then checks the game state, UI labels, animator states and camera
 * transforms. The state lives in static singletons such as GameR and PlayerRManager, so the
 * helpers always read the latest round, and later steps in a test see what earlier steps left
 * behind, such as coins spent or the gun switched.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// A round in the map scene, driven by its frames and presses.
/// </summary>
public class RoundTests
{
	/// <summary>
	/// These properties are evaluated again on every use, so after a new round or a weapon switch
	/// they return the current objects.
	/// </summary>
	static PlayerR P { get { return PlayerRManager.player; } }
	static PlayerRManager M { get { return PlayerRManager.playerRManager; } }
	/// <summary>
	/// After SwitchBtn or EquipeGun this returns the newly selected gun, so bullet counts read
	/// through W belong to that gun.
	/// </summary>
	static WeaponR W { get { return GameR.weaponManager.GetCurSelectWeapon(); } }

	/// <summary>
	/// The named object must exist and carry a UILabel; use Shown first where it may be absent.
	/// </summary>
	static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	/// <summary>
	/// Panels and effects count as shown when an object of that name can be found.
	/// </summary>
	static bool Shown(string name)
	{
		return GameObject.Find(name) != null;
	}

	/// <summary>
	/// Holds fire for the given number of frames and releases it. The final step lets the release
	/// be processed before the caller asserts.
	/// </summary>
	static void Fire(int frames)
	{
		GameObject b = GameObject.Find("FireBtn");
		Engine.Press(b, true);
		Engine.Run(frames);
		Engine.Press(b, false);
		Engine.Step();
	}

	/// <summary>
	/// Only one touch exists at a time. At x 100 it lands in the joystick's corner. Starting at y
	/// 100, a move to 160 pushes the stick up to run, and a move to 40 pulls it back to walk.
	/// </summary>
	static void Touch(float y, TouchPhase phase)
	{
		// Clearing first leaves exactly this touch, so the phases Began, Moved and Ended read as
		// one finger.
		Input.ClearTouches();
		Touch t = new Touch();
		t.position = new Vector2(100, y);
		t.phase = phase;
		Input.AddTouch(t);
		Engine.Step();
	}

	static Animator Anim { get { return M.GetComponent<Animator>(); } }

	/// <summary>
	/// Layer 0 is the body ("Base Layer") and layer 1 is the gun ("New Layer"), as the state names
	/// in the assertions show.
	/// </summary>
	static bool State(int layer, string name)
	{
		return Anim.GetCurrentAnimatorStateInfo(layer).IsName(name);
	}

	/// <summary>
	/// Returns the first object tagged Gangsters. Tests move it where they need it, so which one
	/// comes first does not matter.
	/// </summary>
	static Terrorist Gangster()
	{
		return GameObject.FindGameObjectWithTag("Gangsters").GetComponent<Terrorist>();
	}

	// Puts the role where the crosshair's ray meets it, body or head, 12 units out.
	static void OnCrosshair(Component role, bool head)
	{
		// armVec3 is the screen point used for the crosshair ray.
		ArmR arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();
		Ray ray = Camera.mainCamera.ScreenPointToRay(arm.armVec3);
		// The point is 20 units along the ray, lowered by 1.75 for the head or 1 for the body, so
		// the ray crosses the role at that height above its origin.
		role.transform.position = ray.GetPoint(20) - Vector3.up * (head ? 1.75f : 1);
	}

	[Fact]
	public void MapSceneLoadStartsTheRound()
	{
		// Map 2 in competitive mode gives Map2(Clone), two gangsters, the player at PlayerPos2,
		// and the main gun (index 3) active with 25 bullets and 5 clips.
		Behind.Round(2, GameMode.CompetitiveMode);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.Equal("Map2(Clone)", GameObject.FindGameObjectWithTag("MAP").name);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Gangsters").Length);
		Assert.Equal(GameObject.Find("PlayerPos2").transform.position, GameObject.FindGameObjectWithTag("PlayerObj").transform.position);
		Assert.True(GamePlayR.gameRes.weapons[3].activeSelf);
		Assert.False(GamePlayR.gameRes.weapons[8].activeSelf);
		Assert.Equal("25/5", Text("GunClip"));
		// Kills out of the gangsters in the map.
		Assert.Equal("0/2", Text("KillCount"));
		Assert.Equal("skybox1", RenderSettings.skybox.name);

		// A new round replaces the last one within the same test, here a zombie level shown as L1.
		Behind.Round(1, GameMode.ZombieMode);
		Assert.Equal("Need Kill 2 Zombie.", Text("Msg"));
		Assert.Single(GameObject.FindGameObjectsWithTag("Zombie"));
		Assert.Equal("L1", Text("CurLevel"));
		Assert.Equal(GameObject.Find("PlayerPos1").transform.position, GameObject.FindGameObjectWithTag("PlayerObj").transform.position);

		// Sniper rounds start with the sub gun; the next round of another mode with the main gun.
		Behind.Round(3, GameMode.SniperMode);
		Assert.True(GamePlayR.gameRes.weapons[8].activeSelf);
		Assert.Equal("7/5", Text("GunClip"));
		// Going back through the menu and picking competitive plays the last map, map3, with the
		// main gun again.
		Behind.Click("Pause");
		Behind.Click("BackMenu");
		Engine.Run(2);
		Behind.Click("LevelBtn");
		Behind.Click("01CompetitiveBtn");
		Behind.Click("PlayBtn");
		Engine.RunSeconds(3);
		Assert.Equal("map3", Application.loadedLevelName);
		Assert.True(GamePlayR.gameRes.weapons[3].activeSelf);
	}

	[Fact]
	public void FireHitsReloadsAndSaysNoBullets()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		// The round runs 20 frames before the first shot.
		Engine.Run(20);
		Terrorist t = Gangster();
		// A miss hits the far wall.
		t.transform.position = new Vector3(0, 0, -40);
		Fire(1);
		Assert.Equal(24, W.bullets);
		Assert.True(Shown("HitWall(Clone)"));
		Assert.Equal("24/5", Text("GunClip"));
		// A few frames between shots so each press fires once.
		Engine.Run(3);
		OnCrosshair(t, false);
		Fire(1);
		// A body hit leaves the gangster at 80.
		Assert.Equal(80f, t.blood);
		Engine.Run(3);
		OnCrosshair(t, true);
		Fire(1);
		// The head hit takes 40, from 80 to 40.
		Assert.Equal(40f, t.blood);
		// shootCount counts all three shots, the miss included; shoothited counts only the two
		// hits.
		Assert.Equal(3, P.shootCount);
		Assert.Equal(2, P.shoothited);
		Assert.True(Shown("BloodRed(Clone)"));

		// Empty with clips: the press reloads, taking a clip.
		W.setBullets(0, false);
		Engine.Run(3);
		// With the gun empty and clips left, the fire press starts a reload instead of a shot.
		// After 1.6 s the gun holds 25 and the clips drop from 5 to 4.
		Fire(1);
		Assert.True(M.bReload);
		Engine.RunSeconds(1.6f);
		Assert.False(M.bReload);
		Assert.Equal("25/4", Text("GunClip"));
		// The reload button.
		W.setBullets(3, false);
		Behind.Click("ReloadBtn");
		Engine.RunSeconds(1.6f);
		Assert.Equal(25, W.bullets);
		Assert.Equal(3, W.clips);

		// Mistake: no bullets and no clips.
		W.setBullets(0, false);
		W.setClips(0, false);
		// With no bullets and no clips, three frames of fire only show the message. No reload
		// starts and the count stays 0.
		Fire(3);
		Assert.Equal(GameStringR.noBullets, Text("Msg"));
		Assert.False(M.bReload);
		Assert.Equal(0, W.bullets);
	}

	[Fact]
	public void MedkitDecoyGrenadeAndClips()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		PropManagerR props = GameR.propManager;
		// Mistake: a medkit at full health is kept.
		Behind.Click("MedicalBtn");
		Assert.Equal(3, props.getMedical().count);
		// After 50 damage, a medkit brings blood to 90 and uses one of the three.
		M.ApplyDamage(50);
		Assert.Equal("X3", Text("MedicalCount"));
		Behind.Click("MedicalBtn");
		Assert.Equal(90f, P.blood);
		Assert.Equal(2, props.getMedical().count);
		Assert.Contains("drinkMedkit", AudioSource.played);

		Behind.Click("Decoy");
		Assert.True(Egg.bHasEgg);
		Assert.Equal(2, props.getDecoy().count);
		// Mistake: a decoy while cooling.
		Behind.Click("Decoy");
		Assert.Equal(GameStringR.eCooling, Text("Msg"));
		Assert.Equal(2, props.getDecoy().count);
		// It goes after its live time.
		Egg.liveTime = 1;
		Engine.RunSeconds(1.1f);
		Assert.False(Egg.bHasEgg);

		// The grenade: thrown ahead, its blast hits the gangster there.
		PlayUI.gStartCoolTime = -100;
		Behind.Click("GenageBtn");
		// The grenade takes slot 11 as the selected gun.
		Assert.Equal(11, P.curSelectedGun);
		Engine.Run(20);
		Terrorist t = Gangster();
		Fire(1);
		// One throw spends one grenade; the label follows with X4.
		Assert.Equal(4, props.getCurSelectedGrenades().count);
		Assert.Equal("X4", Text("GCount"));
		// A second throw during cooling gives the cooling message.
		Fire(1);
		Assert.Equal(GameStringR.gCooling, Text("Msg"));
		Engine.RunSeconds(1.3f);
		// The gangster is moved onto the thrown grenade 1.3 s after the throw, so the blast 0.2 s
		// later counts one hit and shows ZombieDie.
		t.transform.position = GameObject.Find("grenade(Clone)").transform.position;
		Engine.RunSeconds(0.2f);
		Assert.Equal(1, t.hitedCount);
		Assert.True(Shown("ZombieDie(Clone)"));
		// Mistake: a grenade with none left.
		PlayUI.gStartCoolTime = -100;
		props.getCurSelectedGrenades().setCount(0, false);
		Fire(1);
		Assert.Equal(GameStringR.noBombs, Text("Msg"));
		// The red icon buys five more.
		Behind.Click("GenageBtn");
		Assert.Equal(5, props.getCurSelectedGrenades().count);

		// Clips for the free gun cost nothing.
		Behind.Click("SwitchBtn");
		Assert.Equal(3, P.curSelectedGun);
		Behind.Click("ClipCount");
		Assert.Equal(10, W.clips);
	}

	[Fact]
	public void MoveTurnJumpSwitchSightAndPanels()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		Transform pl = M.transform;
		Vector3 p0 = pl.position;
		// The joystick: a touch in its corner, pushed up, runs forward.
		Touch(100, TouchPhase.Began);
		Touch(160, TouchPhase.Moved);
		Engine.Run(10);
		Assert.True(pl.position.z > p0.z + 1);
		Assert.Equal(M.runSpeed, P.moveSpeed);
		// Ending the touch, clearing it and stepping once brings moveSpeed back to 0.
		Touch(160, TouchPhase.Ended);
		Input.ClearTouches();
		Engine.Step();
		Assert.Equal(0f, P.moveSpeed);
		// A drag right of the joystick turns the player.
		DragGesture drag = new DragGesture();
		drag.StartPosition = drag.Position = new Vector2(600, 200);
		drag.DeltaMove = new Vector2(40, 0);
		drag.State = GestureRecognitionState.InProgress;
		GameObject games = GameObject.FindGameObjectWithTag("Games");
		games.SendMessage("FingerGestures_OnFingerMove", drag);
		Assert.True(pl.eulerAngles.y > 1);
		Assert.True(games.GetComponent<ArmR>().bMove);
		// Ending over the joystick's strip, the turn still ends.
		drag.Position = new Vector2(50, 200);
		drag.State = GestureRecognitionState.Ended;
		games.SendMessage("FingerGestures_OnFingerMove", drag);
		Assert.False(games.GetComponent<ArmR>().bMove);
		// The jump is above 1 after 9 frames and back on the ground at 0 after 24.
		Behind.Click("Jump");
		Engine.Run(9);
		Assert.True(pl.position.y > 1);
		Engine.Run(15);
		Assert.Equal(0f, pl.position.y);

		// SwitchBtn moves from main gun 3 to sub gun 8, and only the selected weapon object stays
		// active.
		Behind.Click("SwitchBtn");
		Assert.Equal(8, P.curSelectedGun);
		Assert.True(GamePlayR.gameRes.weapons[8].activeSelf);
		Assert.False(GamePlayR.gameRes.weapons[3].activeSelf);
		// Sighting shows the FOV slider; the slider sets the field of view.
		Behind.Click("Zoom");
		Assert.True(M.bSight);
		Assert.True(Shown("CameraFov"));
		Assert.Equal(GameR.fov, Camera.mainCamera.fov);
		// Pressing the slider raises bClickCameraSlider, and a value of 0 maps to GameR.fovmin.
		Engine.Press(GameObject.Find("CameraFov"), true);
		Assert.True(CameraSliderClick.bClickCameraSlider);
		PlayUI.playUIScript.cameraFovS.value = 0;
		Assert.Equal(GameR.fovmin, Camera.mainCamera.fov);
		// Leaving the sight hides the slider, clears the flag and puts the field of view back to
		// 60.
		Behind.Click("Zoom");
		Assert.False(Shown("CameraFov"));
		Assert.False(CameraSliderClick.bClickCameraSlider);
		Assert.Equal(60f, Camera.mainCamera.fov);

		// The recommended weapon: the first not owned, bought and switched to.
		Behind.Click("RecommandWP");
		Assert.Equal("AK47", Text("WpName"));
		Behind.Click("TJBuyBtn");
		Assert.Equal(15000 - 6000, P.coins);
		Assert.Equal(0, P.curSelectedGun);
		Assert.True(GamePlayR.gameRes.weapons[0].activeSelf);
		Assert.Equal("M3", GameObject.Find("TjWp").GetComponent<UISprite>().spriteName);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);

		// The gift panel has its own game state, and Close returns to GAMEPLAY.
		Behind.Click("NewGift");
		Assert.True(Shown("NewPGift"));
		Assert.Equal(GameState.NEWPGIFT, GameR.gameState);
		Behind.Click("Close");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
	}

	[Fact]
	public void CrosshairSpreadsMovingOrFiringAndClosesAtRest()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		// ArmUp moving up and ArmLeft moving left measure the spread.
		GUITexture up = GameObject.Find("ArmUp").GetComponent<GUITexture>();
		GUITexture left = GameObject.Find("ArmLeft").GetComponent<GUITexture>();
		float y = up.pixelInset.y, x = left.pixelInset.x;
		Touch(100, TouchPhase.Began);
		Touch(160, TouchPhase.Moved);
		Engine.Run(10);
		// Running for 10 frames opens each arm more than 10 pixels.
		Assert.True(up.pixelInset.y > y + 10);
		Assert.True(left.pixelInset.x < x - 10);
		Touch(160, TouchPhase.Ended);
		Input.ClearTouches();
		// After 30 frames at rest, the arm is back within 1 pixel of where it started.
		Engine.Run(30);
		Assert.True(up.pixelInset.y < y + 1);
		// Ten frames of fire open the spread again, and 30 idle frames close it.
		Fire(10);
		Assert.True(up.pixelInset.y > y + 10);
		Engine.Run(30);
		Assert.True(up.pixelInset.y < y + 1);
	}

	[Fact]
	public void CamerasTrailZoomKickAndRoll()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		Engine.Run(5);
		Transform cam = Camera.mainCamera.transform, pl = M.transform;
		Transform follow = ARPGFollowCameraController.arpgfcc.transform;
		// The camera trails more than 8 units behind the player along z. While the player runs it
		// keeps trailing and moves with the player, past z −8.
		Assert.True(cam.position.z < pl.position.z - 8);
		Touch(100, TouchPhase.Began);
		Touch(160, TouchPhase.Moved);
		Engine.Run(10);
		Assert.True(cam.position.z < pl.position.z - 8);
		Assert.True(cam.position.z > -8);
		Touch(160, TouchPhase.Ended);
		Input.ClearTouches();

		// Sighting pulls both follow controllers in under 2.5 within 30 frames. Unsighting lets
		// the first one ease out past 9.5 within 60 frames.
		Behind.Click("Zoom");
		Engine.Run(30);
		Assert.True(ARPGFollowCameraController.arpgfcc.startingDistance < 2.5f);
		Assert.True(ARPGFollowCameraController2.arpgfcc.startingDistance < 2.5f);
		Behind.Click("Zoom");
		Engine.Run(60);
		Assert.True(ARPGFollowCameraController.arpgfcc.startingDistance > 9.5f);

		// A shot kicks the view 4 degrees up, then it settles without swinging round.
		float rest = Mathf.DeltaAngle(follow.eulerAngles.x, cam.eulerAngles.x);
		GameObject b = GameObject.Find("FireBtn");
		Engine.Press(b, true);
		Engine.Step();
		// One frame of fire lowers the gap by more than 1 degree.
		Assert.True(Mathf.DeltaAngle(follow.eulerAngles.x, cam.eulerAngles.x) < rest - 1);
		Engine.Press(b, false);
		for(int i = 0; i < 30; i++) {
			Engine.Step();
			// Each of the 30 settling frames stays between 5 below and 0.5 above the resting gap,
			// so the view never swings far past rest.
			Assert.InRange(Mathf.DeltaAngle(follow.eulerAngles.x, cam.eulerAngles.x), rest - 5, rest + 0.5f);
		}
		Assert.True(Mathf.Abs(Mathf.DeltaAngle(follow.eulerAngles.x, cam.eulerAngles.x) - rest) < 0.5f);

		// Death rolls the view.
		M.ApplyDamage(150);
		Engine.Run(2);
		Assert.True(cam.eulerAngles.z > 5);
	}

	[Fact]
	public void PlayerAndGunAnimation()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		Assert.True(State(0, "Base Layer.Idle"));
		Touch(100, TouchPhase.Began);
		Touch(160, TouchPhase.Moved);
		// Touch already steps a frame, so the run state shows without another step while the gun
		// layer stays idle.
		Assert.True(State(0, "Base Layer.Run"));
		Assert.True(State(1, "New Layer.Idle"));
		GameObject b = GameObject.Find("FireBtn");
		Engine.Press(b, true);
		Engine.Step();
		Assert.True(State(1, "New Layer.Shoot"));
		Engine.Press(b, false);
		Touch(160, TouchPhase.Ended);
		Input.ClearTouches();
		Engine.Run(2);
		Assert.True(State(0, "Base Layer.Idle"));

		// A reload plays on body and gun, and gives shooting back filled.
		W.setBullets(1, false);
		Behind.Click("ReloadBtn");
		Engine.Step();
		Assert.True(State(0, "Base Layer.Reload"));
		Assert.True(M.gunObject.animation.IsPlaying("reload"));
		Engine.RunSeconds(1.6f);
		Assert.Equal(25, W.bullets);
		Assert.True(State(0, "Base Layer.Idle"));

		// A sniper shot: shoot, then insert, then idle, and only then the next shot.
		GameR.weaponManager.GetWeapon(7).setActive(true, false);
		GameR.weaponManager.EquipeGun(7);
		Behind.Click("SwitchBtn");
		Assert.Equal(7, P.curSelectedGun);
		Engine.Run(20);
		Engine.Press(b, true);
		Engine.Step();
		// Holding fire for 21 frames spends a single bullet, 10 to 9. The next shot only comes
		// after Shoot, Insert and Idle have played, and it takes the count to 8.
		Assert.Equal(9, W.bullets);
		Assert.True(M.gunObject.animation.IsPlaying("shoot1"));
		Assert.True(State(0, "Base Layer.Shoot"));
		Engine.Run(20);
		Engine.Press(b, false);
		Assert.True(State(0, "Base Layer.Insert"));
		Assert.Equal(9, W.bullets);
		Engine.Run(25);
		Assert.True(State(0, "Base Layer.Idle"));
		Fire(1);
		Assert.Equal(8, W.bullets);
	}

	[Fact]
	public void ShotgunFiresAgainOnceItsShotHasPlayedHeldOnceEachShootWalkingAtItsInterval()
	{
		// The delegate runs as part of starting the round, so the round begins with the M3
		// equipped and selected.
		Behind.Round(1, GameMode.CompetitiveMode, delegate
		{
			GameR.weaponManager.GetWeapon((int)GUNS.M3).setActive(true, false);
			GameR.weaponManager.EquipeGun((int)GUNS.M3);
		});
		Assert.Equal((int)GUNS.M3, P.curSelectedGun);
		// Three frames of fire still give one shot, 8 to 7. After 2 s another press gives 6.
		Fire(3);
		Assert.Equal(7, W.bullets);
		Engine.RunSeconds(2);
		Fire(3);
		Assert.Equal(6, W.bullets);
		Engine.RunSeconds(2);
		// Held: one shot a played-through Shoot (0.5 s in the scene).
		GameObject b = GameObject.Find("FireBtn");
		// Held for 1.2 s with a 0.5 s Shoot, shots come at 0, 0.5 and 1.0 s: 6 down to 3.
		Engine.Press(b, true);
		Engine.RunSeconds(1.2f);
		Engine.Press(b, false);
		Assert.Equal(3, W.bullets);
		// Walking (joystick pulled back), a tap, a wait, and the next tap fires.
		Touch(100, TouchPhase.Began);
		Touch(40, TouchPhase.Moved);
		Assert.Equal(M.walkSpeed, P.moveSpeed);
		Fire(1);
		Engine.RunSeconds(1);
		Fire(1);
		Assert.Equal(1, W.bullets);
	}

	[Fact]
	public void PauseAndResultScreens()
	{
		Behind.Round(1, GameMode.CompetitiveMode);
		Behind.Click("Pause");
		Assert.Equal(GameState.PAUSE, GameR.gameState);
		// While paused, 5 frames pass without Time.time moving.
		float t = Time.time;
		Engine.Run(5);
		Assert.Equal(t, Time.time);
		Behind.Click("Resume");
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.False(Shown("Pause Panel"));

		// Won: every gangster down.
		foreach (GameObject g in GameObject.FindGameObjectsWithTag("Gangsters"))
			for (int i = 0; i < 3; i++)
				g.GetComponent<Terrorist>().OnHit(true);
		Engine.RunSeconds(1.1f);
		Assert.Equal(GameState.GAMEOVER, GameR.gameState);
		Assert.True(Shown("Won"));
		Assert.False(Shown("Play"));
		// The expected reward comes from the same function with 2 kills of 2, added to the 15000
		// starting coins.
		int coins = NumericalCompetitiveModeManager.rewardCoins(2, 2, GangsterQModeManager.ai);
		Assert.Equal("+" + coins, Text("RoundCoins"));
		Assert.Equal(15000 + coins, P.coins);
		// getCTJ loads the competitive stats for map 1 into CWin and the related fields before
		// they are read.
		P.getCTJ(1);
		Assert.Equal(1, P.CWin);
		Assert.Equal(2, P.killCount);
		Assert.Equal(1, GameR.gameManager.ydcount);
		// Again restarts the round in play with the over panel gone.
		Behind.Click("Again");
		Engine.Run(3);
		Assert.Equal(GameState.GAMEPLAY, GameR.gameState);
		Assert.False(Shown("Over Panel"));

		// Lost: the player falls.
		M.ApplyDamage(150);
		Assert.True(Shown("Lost"));
		Assert.False(Shown("Next"));
		P.getCTJ(1);
		Assert.Equal(1, P.CLost);
		Behind.Click("OverMenu");
		Engine.Run(2);
		// OverMenu loads scene 0, and the menu opens in the GIFT state.
		Assert.Equal(0, Application.loadedLevel);
		// Back from a round the menu offers the gift; closed, the menu works.
		Assert.Equal(GameState.GIFT, GameR.gameState);
		// The gift's Close is reached through its parents under GiftUI, not by name alone. Once it
		// is closed, weaponBtn opens the store.
		Engine.Click(GameObject.Find("GiftUI").transform.FindChild("Gift").FindChild("Close").gameObject);
		Behind.Click("weaponBtn");
		Assert.True(StoreFps1.storeScript.wpFps1.activeSelf);

		// A won zombie level unlocks the next with stars; Next plays it.
		Behind.Round(1, GameMode.ZombieMode);
		// Calling ShowGameOverDelay directly ends level 1 as won. Level 2 is then open and level 1
		// holds 3 stars.
		ZombieQModeManager.zombieQModeManager.ShowGameOverDelay();
		Assert.Equal(2, GameR.modeManager.getZombieModeLevel(0));
		Assert.Equal(3, GameR.modeManager.getStars(GameMode.ZombieMode, 0, 1));
		Behind.Click("Next");
		Engine.Run(2);
		Assert.Equal("L2", Text("CurLevel"));

		// Back to the menu from pause, timeScale is 1 again and the gift state is shown.
		Behind.Click("Pause");
		Behind.Click("BackMenu");
		Engine.Run(2);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(GameState.GIFT, GameR.gameState);
	}
}
