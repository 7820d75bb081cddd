using UnityEngine;

/// <summary>
/// The thrown decoy. While it lives, zombies go for it instead of the player; it is gone after
/// liveTime seconds.
/// </summary>
public class Egg : MonoBehaviour {
	public static bool bHasEgg = false;
	public static Transform eggTran;
	public static float liveTime = 10;
	float startTime;

	void Awake () {
		bHasEgg = true;
		eggTran = transform;
		startTime = Time.time;
	}

	void Update () {
		if(Time.time - startTime >= liveTime)
			Destroy(gameObject);
	}

	void OnDestroy () {
		bHasEgg = false;
		eggTran = null;
	}
}
