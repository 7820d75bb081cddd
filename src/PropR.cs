using UnityEngine;

/// <summary>
/// A prop: its count is saved under a "Prop." key. Power is the cooldown in seconds for
/// decoys and grenades, the arm size for gloves.
/// </summary>
public class PropR {
	public string key;
	public int count;
	public int price;
	public float power;
	public GameObject pref;

	public PropR(string key, int count, int price, float power) {
		this.key = key;
		this.price = price;
		this.power = power;
		this.count = PreviewLabs.PlayerPrefs.GetInt("Prop.count" + key, count);
	}

	public int getCount() {
		return count;
	}

	public int getPrice() {
		return price;
	}

	public float getPower() {
		return power;
	}

	public void setCount(int c, bool bFlush) {
		count = c;
		PreviewLabs.PlayerPrefs.SetInt("Prop.count" + key, c);
		if (bFlush) PreviewLabs.PlayerPrefs.Flush();
	}
}
