using UnityEngine;

/// <summary>
/// On a click, keeps the button's name in btnname and sends functionName to target.
/// </summary>
public class BtnClick : MonoBehaviour {
	public static string btnname;
	public GameObject target;
	public string functionName;

	void OnClick() {
		btnname = gameObject.name;
		target.SendMessage(functionName);
	}
}
