/*
 * Eases four GUITexture pieces outward from their rest insets or back to them, by an amount set by
 * player speed and the fire button. Start runs InitArm, which must come before any UpdateArm call
 * because it records the rest insets and scales the offsets to the screen. UpdateArm is driven
 * from outside, since Update is empty. Each size method passes a different target offset to
 * MoveArms, and lsTime sets how fast the easing goes.
 */
using UnityEngine;

public class ArmR : MonoBehaviour {
	
	GameObject armObj;
	public static float lSize = 20f;
	public float lsTime = 8f;
	public static float lsSize = 8f;
	int beginFingerIndex = -1;
	bool bFingerMoveEnable = true;
	Vector2 beginFingerPos;
	public Vector3 armVec3;
	public Vector3 armSightVec3;
	
	float joyStickPressFingerIndex = -1;
	
	public GUITexture[] arms;
	//arm0,1 y arm2,3 x
	float[] preArmsPos = new float[4];
	private Quaternion lowerBodyDeltaRotation;
	
	private Quaternion lowerBodyDeltaRotation2;
	public bool bFirstLarge;
	public bool bSmall;
	public bool bSmall2 = true;
	public bool bLarge;
	public bool bMove;
	float fireStartTime;
	float cycleStartTime;
	
	void InitArm(){
		// The sizes are static, so they are reset before scaling; otherwise a second InitArm would
		// scale a value that was already scaled.
		lSize = 20f;
		lsSize = 8f;
		if(armObj == null){
			armObj = GameObject.Find("Arms");
		}
		
		if(armObj.active == false)armObj.SetActiveRecursively(true); 
		
		armVec3.x = 400f * AdjustGui.xScale;
		armVec3.y = 300f * AdjustGui.yScale;
		armVec3.z = 0;
		
		armSightVec3.x = Screen.width * 0.5f;
		armSightVec3.y = Screen.height * 0.5f;
		armSightVec3.z = 0;
		
		// Offsets are authored for an 800-pixel-wide screen: at 1600 pixels lSize becomes 40 and
		// lsSize 16.
		float scale = Screen.width / 800f;
		lSize *= scale;
		lsSize *= scale;
		
		preArmsPos[0] = arms[0].pixelInset.y;
		preArmsPos[1] = arms[1].pixelInset.y;
		preArmsPos[2] = arms[2].pixelInset.x;
		preArmsPos[3] = arms[3].pixelInset.x;
	}
	
	public void UpdateArm(){
		// Restores the normal easing rate each call, since ShootArms lowers it to 4 during its
		// pulse cycle.
		lsTime = 8f;
		if(PlayerRManager.player.moveSpeed != 0){
			EnlargeArms();
		}else{
			if(FireBtnClick.bPressedFireBtn){
				ShootArms();
			}else{
				// Set again while not firing, so the next fire press restarts the one-second
				// enlarge phase in ShootArms.
				bFirstLarge = true;
				if(bSmall == false && bMove) return;
				SmallArms();
			}
		}
	}
	public void ShootArms(){
		if(bFirstLarge){
			fireStartTime = Time.time;
			bFirstLarge = false;
		}
		
		// After one second of firing the arms pulse: for the first 0.2 s of each cycle they ease
		// toward lsSize, for the next 0.2 s toward lSize, and the first call after 0.4 s restarts
		// the cycle.
		if(Time.time - fireStartTime <= 1){
			EnlargeArms();
		}else{
			lsTime = 4f;
			float t = Time.time - cycleStartTime;
			if(t <= 0.2f){
				SmallArms2();
			}else if(t <= 0.4f){
				EnlargeArms();
			}else{
				cycleStartTime = Time.time;
			}
		}
		
	}
	public void EnlargeArms(){
		MoveArms(lSize);
	}
	
	private void SmallArms2(){
		MoveArms(lsSize);
	}
	
	public void SmallArms(){
		MoveArms(0);
	}

	// Eases the arms at lsTime toward size away from their rest positions: arms 0 and 2 the
	// positive way, 1 and 3 the negative way.
	void MoveArms(float size){
		// Lerp fraction per frame: at lsTime 8 and 60 fps each frame closes about 13% of the
		// remaining gap.
		float t = lsTime * Time.deltaTime;
		for(int i = 0; i < 4; i++){
			Rect r = arms[i].pixelInset;
			float target = preArmsPos[i] + (i % 2 == 0 ? size : -size);
			if(i < 2) r.y = Mathf.Lerp(r.y, target, t);
			else r.x = Mathf.Lerp(r.x, target, t);
			arms[i].pixelInset = r;
		}
	}
	
	void Start () {
		InitArm();
	}
	
	
	
	void Update () {
	}
}
