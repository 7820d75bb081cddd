/*
 * Scales the pixel inset of each GUITexture on a GUI-tagged object, found once in Awake, from an
 * 800x480 layout to the current screen. The two ratios stay in static fields for other code.
 */
using UnityEngine;

public class AdjustGui : MonoBehaviour {
	
	void Awake () {
		// screen size adjusting
		AdjustGui.xScale = Screen.width / 800.0f;
		AdjustGui.yScale = Screen.height / 480.0f;
		
		GameObject[] objGuiTextures = GameObject.FindGameObjectsWithTag("GUI");
		foreach (GameObject obj in objGuiTextures) {
			GUITexture guiTexture = obj.GetComponent<GUITexture>();
			if (guiTexture) {
				AdjustGuiTexture(guiTexture);
			}
		}
	}
	
	void Update () {
	
	}
	
	void AdjustGuiTexture(GUITexture guiTexture) {
		Rect  pixelInsetRect = guiTexture.pixelInset;
		bool isPercent = false;
		// A square inset has its height scaled by xScale so it stays square. For example, on
		// 1280x480 (xScale 1.6, yScale 1.0) a 50x50 inset becomes 80x80, while a 50x40 inset
		// becomes 80x40.
		if (pixelInsetRect.width == pixelInsetRect.height || isPercent) {
			pixelInsetRect.height *=xScale;
		} else {
			pixelInsetRect.height *= yScale;
		}
		pixelInsetRect.x *= xScale;
		pixelInsetRect.y *= yScale;
		pixelInsetRect.width *= xScale;
		// Very small screens could shrink an inset below a pixel, so each side is held at 1 or
		// more.
		if (pixelInsetRect.width < 1) {
			pixelInsetRect.width = 1;
		}
		if (pixelInsetRect.height < 1) {
			pixelInsetRect.height = 1;
		}
		guiTexture.pixelInset = pixelInsetRect;
	}
	
	public static float xScale;
	public static float yScale;
}
