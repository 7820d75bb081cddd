/// <summary>
/// One weapon slot. active, clips and bullets are saved under "W." keys with the slot number.
/// </summary>
public class WeaponR {
	public int id;
	public string name;
	public string spriteName;
	public QWPType wpType;
	public bool bSniper;
	public float attackPower;
	public float FRATES;
	public int bulletsPerClip;
	public int price;
	public int clipPrice;
	public bool active;
	public int clips;
	public int bullets;
	public float shootingInterval = 0.1f;

	/// <summary>
	/// The owned flag, clips and bullets are read from the saved values by id. The sprite name
	/// starts as the weapon name.
	/// </summary>
	public WeaponR(int id, string name, QWPType wpType, float attackPower, float FRATES, int bulletsPerClip, int price, int clipPrice) {
		this.id = id;
		this.name = name;
		spriteName = name;
		this.wpType = wpType;
		bSniper = wpType == QWPType.SNIPERWP;
		this.attackPower = attackPower;
		this.FRATES = FRATES;
		this.bulletsPerClip = bulletsPerClip;
		this.price = price;
		this.clipPrice = clipPrice;
		// The free starting guns 3 and 8 and the grenade slot are owned from the start.
		active = PreviewLabs.PlayerPrefs.GetBool("W.active" + id, id == (int)GUNS.UMP45 || id == (int)GUNS.DEAGLE || id == (int)GUNS.BOMB);
		// With nothing saved, a weapon starts with 5 clips and one full clip of bullets; for id 4
		// that means "W.clips4" reads 5.
		clips = PreviewLabs.PlayerPrefs.GetInt("W.clips" + id, 5);
		bullets = PreviewLabs.PlayerPrefs.GetInt("W.bullets" + id, bulletsPerClip);
	}

	public int getClips() {
		return clips;
	}

	public int getClipPrice() {
		return clipPrice;
	}

	/// <summary>
	/// With bFlush false, the value is set but not flushed, so several changes can be saved by one
	/// later Flush.
	/// </summary>
	public void setClips(int c, bool bFlush) {
		clips = c;
		PreviewLabs.PlayerPrefs.SetInt("W.clips" + id, c);
		if (bFlush) PreviewLabs.PlayerPrefs.Flush();
	}

	public void setBullets(int b, bool bFlush) {
		bullets = b;
		PreviewLabs.PlayerPrefs.SetInt("W.bullets" + id, b);
		if (bFlush) PreviewLabs.PlayerPrefs.Flush();
	}

	public void setActive(bool b, bool bFlush) {
		active = b;
		PreviewLabs.PlayerPrefs.SetBool("W.active" + id, b);
		if (bFlush) PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>
	/// The shooting interval is not saved and starts at 0.1 for each new instance.
	/// </summary>
	public void SetShootingInterval(float si) {
		shootingInterval = si;
	}
}
