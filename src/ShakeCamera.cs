/*
 * Kicks a camera pivot on each shot and eases it back, and tips the follow camera onto its side
 * once the player has no blood. Each CameraShake call moves the pivot to the main camera's
 * position. When a shot is allowed, it sets the pivot to the recoil angles, then damps it toward a
 * 3-degree pitch. It then writes the sum of the target camera's local angles and the pivot's
 * angles to the main camera. LateUpdate runs on its own and acts only while the player's blood is
 * 0 or less.
 */
using UnityEngine;

public class ShakeCamera : MonoBehaviour {
	public Transform camera;
	
	public static ShakeCamera shakeCameraScript;
	public float					translateChangeRoll;
	/// <summary>
	/// Recoil pitch; 359 is one degree up, and it is read within 180 degrees of the resting angle.
	/// </summary>
	public float                    translateChangePitch = 359;
	
	Vector3							tempLocalEulerAngles = new Vector3(0 , 0f , 0);
	
	private bool 					bPC = false;
	private float					preTime;
	
	private Vector3					targetVec;
	
	void Start(){
		// Because preTime starts at the start time, the first kick can come only after one weapon
		// fire interval.
		preTime = Time.time;

		shakeCameraScript = this;
	}
	
	public void CameraShake(){
		
		
		transform.position = Camera.main.transform.position;
		
		// A kick needs a shot flagged, more than the current weapon's FRATES seconds since the
		// last kick, and no reload under way.
		if( PlayerRManager.playerRManager.bShootOne && Time.time-preTime > 
						GameR.weaponManager.GetCurSelectWeapon().FRATES && !PlayerRManager.playerRManager.bReload ){
			
			tempLocalEulerAngles.x = translateChangePitch;
			tempLocalEulerAngles.y = translateChangeRoll;
			
			transform.localEulerAngles = tempLocalEulerAngles;
			
			bPC = true;
			preTime = Time.time;
		}
		
		// Velocity starts at zero on every call, so each frame moves the pivot a fixed share
		// toward a 3-degree pitch. The target is taken within 180 degrees of each angle, so a
		// kick to 359 eases on to 363 (3) and does not sweep back through 180.
		Vector3 velocity = Vector3.zero;
		targetVec = Vector3.zero;
		targetVec.x = 3;
		Vector3 curVec = transform.localEulerAngles;
		targetVec = curVec + new Vector3(Mathf.DeltaAngle(curVec.x, targetVec.x), Mathf.DeltaAngle(curVec.y, targetVec.y), Mathf.DeltaAngle(curVec.z, targetVec.z));
		transform.localEulerAngles = Vector3.SmoothDamp(transform.localEulerAngles, 
														targetVec, 
														ref velocity, 
														0.1f, 
														Mathf.Infinity, 
														Time.deltaTime);
		// The pivot's angles are added to the target camera's angles, not put in their place, so
		// aiming still carries through.
		Camera.main.transform.localEulerAngles = camera.localEulerAngles + transform.localEulerAngles;

	}
	
	void LateUpdate() {
		if (PlayerRManager.player.blood <= 0) {
						Vector3 velocity = Vector3.zero;
						Vector3 targetVec = ARPGFollowCameraController.arpgfcc.gameObject.transform.eulerAngles;
						// The follow camera's target keeps its pitch and yaw, and only the roll is
						// driven toward 90 degrees while the player is dead.
						targetVec.z=90;
						ARPGFollowCameraController.arpgfcc.gameObject.transform.eulerAngles = Vector3.SmoothDamp (ARPGFollowCameraController.arpgfcc.gameObject.transform.eulerAngles, 
				                                                          targetVec, 
				                                                          ref velocity, 
				                                                          0.05f, 
				                                                          Mathf.Infinity, 
				                                                          Time.deltaTime * 1);
				}
	}
}
