using UnityEngine;

/// <summary>
/// Hostage mode's level panel: GoBtn starts the play as StoreFps1's PlayBtn does, BackBtn closes it.
/// </summary>
public class LevelInfoFps1 : MonoBehaviour {
	public static LevelInfoFps1 levelInfoFps1;
	public GameObject levelInfo;
	public UILabel info;

	void Awake() {
		levelInfoFps1 = this;
		levelInfo.SetActive(false);
	}

	public void ShowLevelInfo(bool bShow) {
		levelInfo.SetActive(bShow);
		if (bShow)
			info.text = "LEVEL " + HostageRescueModeManager.curSelectLevel;
	}

	public void LevelInfoBtnResponse() {
		ShowLevelInfo(false);
		if ("GoBtn".Equals(BtnClick.btnname)) {
			if (Ads.HasPlayedGame || !Ads.LoadingAdsShowed)
				Ads.ads.showAllAds2();
			StoreFps1.storeScript.SendMessage("ShowPlayDeleay");
		}
	}
}
