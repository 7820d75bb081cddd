/// <summary>
/// A map. Maps without a price are open; a bought one is saved under "Map.active" and its name.
/// </summary>
public class MapR {
	public string name;
	public int price;
	public bool active;

	public MapR(string name, int price) {
		this.name = name;
		this.price = price;
		active = price == 0 || PreviewLabs.PlayerPrefs.GetBool("Map.active" + name, false);
	}

	public void setActive(bool b) {
		active = b;
		PreviewLabs.PlayerPrefs.SetBool("Map.active" + name, b);
		PreviewLabs.PlayerPrefs.Flush();
	}
}
