/*
 * Spawns effect prefabs from GamePlayR.gameRes at world points. Wall-hit and blood effects each
 * keep their own last-spawn time and are limited to one spawn per 0.2 seconds.
 */
using UnityEngine;

public class EffectsManagerR : MonoBehaviour {

	/// <summary>
	/// Both timers start at 0, so the first throttled effect can play only once Time.time passes
	/// 0.2.
	/// </summary>
	float preHitWallEffect;
	float prebloodOutEffect;
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
	
	}

	public void PlayHitWallEffect(Vector3 point,Quaternion q){
		if (Time.time - preHitWallEffect > 0.2f) {
			Instantiate(GamePlayR.gameRes.hitWallEffect,point,q);
			preHitWallEffect = Time.time;		
		}	
	}
	public void PlayZombieDieExplosion(Vector3 point) {
		// The camera's rotation is used so the effect faces the viewer.
		Instantiate(GamePlayR.gameRes.zombieDieExplosion,point,Camera.mainCamera.transform.rotation);
	}
	public void PlayBloodOutEffect(Vector3 point) {
		if (Time.time - prebloodOutEffect > 0.2f) {
			// Zombie mode uses green blood; every other mode uses red.
			if (GameR.modeManager.curMode == GameMode.ZombieMode) {
            	Instantiate(GamePlayR.gameRes.bloodOutEffectGreen, point, Camera.mainCamera.transform.rotation);			
			} else {
            	Instantiate(GamePlayR.gameRes.bloodOutEffectRed, point, Camera.mainCamera.transform.rotation);
			}
			prebloodOutEffect = Time.time;		
		}
	}
}
