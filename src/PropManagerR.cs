/// <summary>
/// Medical kits, decoys, grenades (GRENADE) and gloves (GLOVE), and the selected grenade and glove
/// (saved).
/// </summary>
public class PropManagerR {
	/// <summary>
	/// Medical kits and decoys are single entries, while grenades and gloves are two-element arrays
	/// indexed by the saved selection.
	/// </summary>
	PropR medical = new PropR("Medical", 3, 100, 40);
	PropR decoy = new PropR("Decoy", 3, 150, 60);
	PropR[] grenades = new PropR[] { new PropR("HEGrenade", 5, 100, 10), new PropR("StunGrenade", 0, 150, 8) };
	PropR[] gloves = new PropR[] { new PropR("NormalGlove", 0, 200, 15), new PropR("FireGlove", 0, 300, 10) };
	/// <summary>
	/// Both selections are read when the instance is created and default to 0. Only 0 and 1 index
	/// these arrays.
	/// </summary>
	int curGrenade = PreviewLabs.PlayerPrefs.GetInt("Prop.curGrenade", 0);
	int curGlove = PreviewLabs.PlayerPrefs.GetInt("Prop.curGlove", 0);

	public PropR getMedical() {
		return medical;
	}

	public PropR getDecoy() {
		return decoy;
	}

	public PropR getGrenade(int i) {
		return grenades[i];
	}

	public PropR getGlove(int i) {
		return gloves[i];
	}

	public PropR getCurSelectedGrenades() {
		return grenades[curGrenade];
	}

	public PropR getCurSelectedGloves() {
		return gloves[curGlove];
	}

	public int getCurSelectedGlovesCount() {
		return gloves[curGlove].count;
	}

	/// <summary>
	/// The choice is saved and flushed at once. The index is not range-checked here, and
	/// getCurSelectedGrenade indexes the array with it later.
	/// </summary>
	public void setCurSelectedGrenade(int i) {
		curGrenade = i;
		PreviewLabs.PlayerPrefs.SetInt("Prop.curGrenade", i);
		PreviewLabs.PlayerPrefs.Flush();
	}

	public void setCurSelectedGlove(int i) {
		curGlove = i;
		PreviewLabs.PlayerPrefs.SetInt("Prop.curGlove", i);
		PreviewLabs.PlayerPrefs.Flush();
	}
}
