using UnityEngine;

/// <summary>
/// On the FOV slider: while it is pressed the joystick ignores touches. Hiding the slider ends
/// the press.
/// </summary>
public class CameraSliderClick : MonoBehaviour {
	public static bool bClickCameraSlider = false;

	void OnPress (bool isPressed) {
		bClickCameraSlider = isPressed;
	}

	void OnDisable () {
		bClickCameraSlider = false;
	}
}
