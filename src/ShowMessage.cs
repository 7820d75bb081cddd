using UnityEngine;

/// <summary>
/// Shows a short message in label for two seconds.
/// </summary>
public class ShowMessage : MonoBehaviour {
	public static ShowMessage msg;
	public UILabel label;

	void Awake() {
		msg = this;
		label.gameObject.SetActive(false);
	}

	public void showMsg(string text) {
		label.text = text;
		label.gameObject.SetActive(true);
		CancelInvoke("HideMsg");
		Invoke("HideMsg", 2f);
	}

	void HideMsg() {
		label.gameObject.SetActive(false);
	}
}
