using UnityEngine;

/// <summary>
/// The player. Awake hands it to the profile; each frame in GAMEPLAY it moves by MoveR's
/// directions, fires while the fire button is held, reloads, throws grenades from slot 11,
/// drives MainPlayerLocomotion and zooms the follow cameras while sighted. Enemies hurt it with
/// the ApplyDamage message.
/// </summary>
public class PlayerRManager : MonoBehaviour {
	public static PlayerR player;
	public static PlayerRManager playerRManager;
	public GameObject gunObject;
	public bool bSight;
	public bool bShootOne;
	public bool bReload;
	public float walkSpeed = 3f;
	public float runSpeed = 5f;
	public float blastRadius = 6f;
	public float jumpHeight = 1.2f;

	MainPlayerLocomotion locomotion;
	ArmR arm;
	bool bShooting;
	bool bCanShoot = true;
	bool bPreFire;
	float preShootTime = -100;
	GameObject grenade;
	bool bJump;
	float jumpTime;
	float groundY;

	public static PlayerR GetPlayer () {
		return player;
	}

	void Awake () {
		playerRManager = this;
		player.SetPlayerManager(this);
		player.playerController = gameObject;
		locomotion = new MainPlayerLocomotion(GetComponent<Animator>(), this);
	}

	void Start () {
		arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();
	}

	void Update () {
		bShootOne = false;
		if(GameR.gameState != GameState.GAMEPLAY || player.blood <= 0) {
			player.moveSpeed = 0;
			return;
		}
		Move();
		bool bFire = FireBtnClick.bPressedFireBtn;
		bool bNewFire = bFire && !bPreFire;
		bPreFire = bFire;
		WeaponR w = GameR.weaponManager.GetCurSelectWeapon();
		if(bFire && !bReload) {
			bShooting = true;
			if(player.curSelectedGun == (int)GUNS.BOMB) {
				if(bNewFire)
					Throw();
			} else {
				Fire(w, bNewFire);
			}
		}
		bool bRun = player.moveSpeed >= runSpeed;
		bool bWalk = player.moveSpeed > 0 && !bRun;
		// Only a standing Shoot gives a shotgun's shooting back; moving, it fires at its interval.
		if(w.wpType == QWPType.SHOTGUN && (bRun || bWalk))
			bCanShoot = true;
		if(bReload) {
			if(bRun) locomotion.DoRunReload();
			else if(bWalk) locomotion.DoWalkReload();
			else locomotion.DoReload();
		} else if(bShooting || !bCanShoot) {
			// A shotgun's shot plays through even after the button is let go.
			if(bRun) locomotion.DoRunShoot(1f, w.bSniper);
			else if(bWalk) locomotion.DoWalkShoot(1f);
			else locomotion.DoShoot(1f, w.wpType);
		} else {
			if(bRun) locomotion.DoRunIdle(1f);
			else if(bWalk) locomotion.DoWalkIdle(1f);
			else locomotion.DoIdle(1f);
		}
		if(bSight)
			ARPGFollowCameraController.arpgfcc.MaxStartingDistance();
		else
			ARPGFollowCameraController.arpgfcc.MinStartingDistance();
		if(bJump) {
			float t = (Time.time - jumpTime) / 0.6f;
			Vector3 p = transform.position;
			p.y = groundY + (t >= 1 ? 0 : 4 * jumpHeight * t * (1 - t));
			transform.position = p;
			bJump = t < 1;
		}
	}

	void LateUpdate () {
		ShakeCamera.shakeCameraScript.CameraShake();
	}

	void Move () {
		MoveR move = GamePlayR.move;
		Vector3 dir = Vector3.zero;
		player.moveSpeed = walkSpeed;
		if(move.bForward()) {
			dir.z = 1;
			player.moveSpeed = runSpeed;
		} else if(move.bBack()) {
			dir.z = -1;
		} else if(move.bLeft()) {
			dir.x = -1;
		} else if(move.bRight()) {
			dir.x = 1;
		} else {
			player.moveSpeed = 0;
		}
		transform.position += transform.TransformDirection(dir) * player.moveSpeed * Time.deltaTime;
	}

	/// <summary>
	/// One shot along the ray through the crosshair (the screen centre while sighted), at the
	/// weapon's interval; an empty gun reloads, or says noBullets on a new press.
	/// </summary>
	void Fire (WeaponR w, bool bNewFire) {
		if(!bCanShoot || Time.time - preShootTime < w.shootingInterval)
			return;
		if(w.bullets <= 0) {
			ReloadGun(bNewFire);
			return;
		}
		preShootTime = Time.time;
		bShootOne = true;
		// Standing, a shotgun shoots again once its shot has played (MainPlayerLocomotion's SetShoot).
		if(w.wpType == QWPType.SHOTGUN)
			bCanShoot = false;
		w.setBullets(w.bullets - 1, false);
		player.shootCount++;
		gunObject.SendMessage("shoot1", SendMessageOptions.DontRequireReceiver);
		foreach(ParticleSystem ps in GamePlayR.gameRes.pss)
			ps.Play();
		Ray ray = Camera.mainCamera.ScreenPointToRay(bSight ? arm.armSightVec3 : arm.armVec3);
		RaycastHit hit;
		if(Physics.Raycast(ray, out hit, 1000f)) {
			RoleImp role = null;
			for(Transform t = hit.transform; t != null && role == null; t = t.parent)
				role = t.GetComponent<RoleImp>();
			if(role == null) {
				GamePlayR.effectsManager.PlayHitWallEffect(hit.point, Quaternion.identity);
			} else if(role.roleState != RoleState.Die) {
				bool bHead = false;
				for(Transform t = hit.transform; t != null && t != role.transform; t = t.parent)
					bHead |= t == role.headObj;
				player.shoothited++;
				GamePlayR.effectsManager.PlayBloodOutEffect(hit.point);
				role.OnHit(bHead);
			}
		}
		PlayUI.playUIScript.updatePlayData();
	}

	void Throw () {
		PropR g = GameR.propManager.getCurSelectedGrenades();
		if(Time.time - PlayUI.gStartCoolTime <= PlayUI.gCoolTime) {
			ShowMessage.msg.showMsg(GameStringR.gCooling);
		} else if(g.getCount() <= 0) {
			ShowMessage.msg.showMsg(GameStringR.noBombs);
		} else {
			PlayUI.gStartCoolTime = Time.time;
			g.setCount(g.getCount() - 1, false);
			bShootOne = true;
			gunObject.SendMessage("shoot1", SendMessageOptions.DontRequireReceiver);
			grenade = Instantiate(g.pref, transform.position + Vector3.up, transform.rotation) as GameObject;
			grenade.rigidbody.AddForce(transform.forward * 600f);
			Invoke("Blast", 1.5f);
			PlayUI.playUIScript.updatePlayData();
		}
	}

	/// <summary>
	/// The grenade goes off: every living role within blastRadius is hit.
	/// </summary>
	void Blast () {
		Vector3 p = grenade.transform.position;
		Destroy(grenade);
		GamePlayR.effectsManager.PlayZombieDieExplosion(p);
		string[] tags = {"Zombie", "Gangsters"};
		foreach(string tag in tags) {
			foreach(GameObject go in GameObject.FindGameObjectsWithTag(tag)) {
				RoleImp role = go.GetComponent<RoleImp>();
				if(role != null && role.roleState != RoleState.Die && Vector3.Distance(go.transform.position, p) <= blastRadius)
					role.OnHit(false);
			}
		}
	}

	/// <summary>
	/// Starts a reload that takes one clip; with no clips left, says noBullets when bMsg.
	/// </summary>
	public void ReloadGun (bool bMsg) {
		WeaponR w = GameR.weaponManager.GetCurSelectWeapon();
		if(bReload || player.curSelectedGun == (int)GUNS.BOMB || w.bullets >= w.bulletsPerClip)
			return;
		if(w.getClips() <= 0) {
			if(bMsg)
				ShowMessage.msg.showMsg(GameStringR.noBullets);
			return;
		}
		bReload = true;
		gunObject.SendMessage("reload", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// The gun's clip or the body's reload has ended: a running reload fills the gun from a clip.
	/// </summary>
	public void setShoot (bool b) {
		if(!b || !bReload)
			return;
		bReload = false;
		WeaponR w = GameR.weaponManager.GetCurSelectWeapon();
		w.setClips(w.getClips() - 1, false);
		w.setBullets(w.bulletsPerClip, false);
		PlayUI.playUIScript.updatePlayData();
	}

	public void SetShoot (bool b) {
		bCanShoot = b;
	}

	public void ResetShoot () {
		bCanShoot = false;
	}

	public void SetStateIdle () {
		bShooting = false;
	}

	public void Jump () {
		if(bJump)
			return;
		bJump = true;
		jumpTime = Time.time;
		groundY = transform.position.y;
	}

	/// <summary>
	/// Sights or stops sighting: the HUD's scope and FOV slider, the camera's field of view.
	/// </summary>
	public void DoSniper () {
		bSight = !bSight;
		if(bSight) {
			PlayUI.playUIScript.HideWp();
			Camera.mainCamera.fov = GameR.fov;
		} else {
			PlayUI.playUIScript.ShowWp();
		}
	}

	/// <summary>
	/// Shows model i of the scene's weapons in the player's hands and hides the others.
	/// </summary>
	public void ChangeGun (int i) {
		GameObject[] weapons = GamePlayR.gameRes.weapons;
		for(int j = 0; j < weapons.Length; j++)
			weapons[j].SetActive(j == i);
		gunObject = weapons[i];
		if(bSight) {
			bSight = false;
			PlayUI.playUIScript.ShowWp();
		}
		bReload = false;
		bShooting = false;
		bCanShoot = true;
		locomotion.bShooted = false;
		gunObject.SendMessage("draw", SendMessageOptions.DontRequireReceiver);
		PlayUI.playUIScript.updatePlayData();
	}

	public void ApplyDamage (float damage) {
		if(player.blood <= 0 || GameR.gameState != GameState.GAMEPLAY)
			return;
		player.ReduceBlood(damage);
		QDT.qdt.ShowBloodBrick();
		PlayUI.playUIScript.updatePlayData();
		if(player.blood <= 0) {
			player.setBlood(0);
			GameR.gameManager.SetbGameOver(true);
			GameR.gameManager.SetbWin(false);
			OverUI.overUIScript.ShowGameOver(1);
		}
	}

	public void InsertshellSound () {
		GamePlayR.gameSoundResPlay.InsertshellSound();
	}
}
