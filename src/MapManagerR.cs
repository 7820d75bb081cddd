using UnityEngine;

/// <summary>
/// The five maps. curMapIndex is 1-based (scene "map" + curMapIndex) and saved; GetMapByIndex is
/// 0-based.
/// </summary>
public class MapManagerR {
	public const string CurMapStr = "Map.cur";
	MapR[] maps = new MapR[] { new MapR("Map1", 0), new MapR("Map2", 0), new MapR("Map3", 10000), new MapR("Map4", 20000), new MapR("Map5", 30000) };
	public int curMapIndex = PreviewLabs.PlayerPrefs.GetInt(CurMapStr, 1);

	public MapR GetMapByIndex(int i) {
		return maps[i];
	}

	public int GetCurMapIndex() {
		return curMapIndex;
	}

	public void SetCurMapIndex(int i) {
		curMapIndex = i;
		PreviewLabs.PlayerPrefs.SetInt(CurMapStr, i);
		PreviewLabs.PlayerPrefs.Flush();
	}

	/// <summary>Builds the current map from the map scene's GameResR (its prefab is tagged MAP).</summary>
	public void CreateMap() {
		Object.Instantiate(GamePlayR.gameRes.maps[curMapIndex - 1], Vector3.zero, Quaternion.identity);
	}
}
