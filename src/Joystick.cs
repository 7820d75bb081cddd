using UnityEngine;

/// <summary>
/// The joystick's knob. MoveR centres it where a touch lands (JoystickAdjust); while that touch
/// moves, position is its offset from the centre in knob widths, each axis -1..1.
/// </summary>
public class Joystick : MonoBehaviour {
	public Vector2 position;
	GUITexture gui;
	Rect rest;
	Vector2 center;

	public void JoystickAdjust () {
		gui = GetComponent<GUITexture>();
		rest = gui.pixelInset;
		center.x = rest.x + rest.width * 0.5f;
		center.y = rest.y + rest.height * 0.5f;
	}

	public void ResetJoystick () {
		position = Vector2.zero;
		if(gui)
			gui.pixelInset = rest;
	}

	void Update () {
		for(int i = 0; i < Input.touchCount; i++) {
			Touch touch = Input.GetTouch(i);
			if(touch.position.x > GamePlayR.move.xLeftJoyStick || touch.phase == TouchPhase.Ended)
				continue;
			position.x = Mathf.Clamp((touch.position.x - center.x) / rest.width, -1, 1);
			position.y = Mathf.Clamp((touch.position.y - center.y) / rest.width, -1, 1);
			Rect r = rest;
			r.x += position.x * rest.width;
			r.y += position.y * rest.width;
			gui.pixelInset = r;
		}
	}
}
