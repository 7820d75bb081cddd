/// <summary>
/// The weapon table: slots 0..10 are guns, 11 the grenade slot. Pistols and sniper rifles are
/// sub guns, the others main guns.
/// </summary>
public class WeaponManagerR {
	WeaponR[] weapons;

	public WeaponManagerR() {
		weapons = new WeaponR[] {
			new WeaponR(0, "AK47", QWPType.RIFLE, 30, 0.1f, 30, 6000, 30),
			new WeaponR(1, "M3", QWPType.SHOTGUN, 60, 0.8f, 8, 8000, 40),
			new WeaponR(2, "M249", QWPType.RIFLE, 35, 0.067f, 100, 30000, 100),
			new WeaponR(3, "UMP45", QWPType.RIFLE, 20, 0.1f, 25, 0, 20),
			new WeaponR(4, "SPAS12", QWPType.SHOTGUN, 70, 0.6f, 8, 12000, 40),
			new WeaponR(5, "M4A1", QWPType.RIFLE, 32, 0.09f, 30, 20000, 30),
			new WeaponR(6, "MP5", QWPType.RIFLE, 22, 0.08f, 30, 5000, 25),
			new WeaponR(7, "AWP2", QWPType.SNIPERWP, 100, 1.2f, 10, 15000, 50),
			new WeaponR(8, "DEAGLE", QWPType.PISTOL, 25, 0.3f, 7, 0, 10),
			new WeaponR(9, "SFGUN", QWPType.RIFLE, 40, 0.05f, 50, 40000, 80),
			new WeaponR(10, "AK47GOLD", QWPType.RIFLE, 45, 0.1f, 30, 60000, 40),
			new WeaponR(11, "BOMB", QWPType.GRENADE, 100, 1f, 1, 0, 0)
		};
	}

	public WeaponR GetWeapon(int i) {
		return weapons[i];
	}

	public WeaponR GetCurSelectWeapon() {
		return weapons[getCurSelectedGun()];
	}

	public int getCurSelectedGun() {
		return PlayerRManager.player.curSelectedGun;
	}

	public int getCurSelectedMainGun() {
		return PlayerRManager.player.curSelectedMainGun;
	}

	public int getCurSelectedSubGun() {
		return PlayerRManager.player.curSelectedSubGun;
	}

	bool isSubGun(int i) {
		return weapons[i].wpType == QWPType.PISTOL || weapons[i].wpType == QWPType.SNIPERWP;
	}

	/// <summary>Equips gun i as the main or the sub gun, by its kind.</summary>
	public void EquipeGun(int i) {
		if (isSubGun(i))
			PlayerRManager.player.setCurSelectedSubGun(i);
		else
			PlayerRManager.player.setCurSelectedMainGun(i);
	}

	public bool CheckCurGunEquiped(int i) {
		return i == getCurSelectedMainGun() || i == getCurSelectedSubGun();
	}

	/// <summary>A round starts with the main gun selected; knife and sniper rounds then switch to the sub gun.</summary>
	public void EquipeCurSelectedGun() {
		PlayerRManager.player.setCurSelectedGun(getCurSelectedMainGun());
	}

	public void SwitchWeapon(int i) {
		PlayerRManager.player.setCurSelectedGun(i);
		if (PlayerRManager.playerRManager != null)
			PlayerRManager.playerRManager.ChangeGun(i);
	}

	public bool isSniper(int i) {
		return weapons[i].bSniper;
	}

	public bool isSniperCurSelectGun() {
		return GetCurSelectWeapon().bSniper;
	}

	public bool isMainGunCurSelectGun() {
		return getCurSelectedGun() == getCurSelectedMainGun();
	}
}
