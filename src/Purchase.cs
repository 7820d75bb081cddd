using UnityEngine;

/// <summary>
/// Asks Android's billing for an item. A paid purchase is answered by a message to the named
/// GameObject's method.
/// </summary>
public class Purchase {
	public void Pay(string item, string objectName, string method) {
		U3dCallAndroid.Activity().Call("Pay", item, objectName, method);
	}
}
