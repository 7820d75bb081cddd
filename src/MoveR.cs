/*
 * Drives the player from a left-hand virtual joystick and turns the view from drags on the rest of
 * the screen. In the Windows editor, WASD and the mouse stand in for touches. The four direction
 * checks read, or in the editor write, the joystick reached through GamePlayR.move. Update places
 * and shows the stick where a press begins inside the lower-left region, then calls the arm update
 * each game frame. Drags that start to the right of that region pitch the shared camXAngle and yaw
 * the player's controller.
 */
using UnityEngine;

public class MoveR : MonoBehaviour {
	public Joystick leftJoystick;

	[HideInInspector]
	public float xLeftJoyStick=280;

	private float xBJ=65;

	private PlayerRManager playerRManager;

	/// <summary>
	/// Top edge of the joystick region; Start scales it by Screen.height/480, so a 960-pixel-tall
	/// screen gives 600.
	/// </summary>
	private float yLeftJoyStick=300;

	private float preDragTime = 0;
	
	private float baseTurnScale=0;
	private float turnScale=0;
	
	private Vector3 rotateVec3 = new Vector3();

	public GUITexture joyStickBg;
	public GUITexture joyStick;

	private ArmR arm;
	private PlayerR player;

	/// <summary>
	/// Camera pitch shared through a static field; upward drags lower it and downward drags raise
	/// it.
	/// </summary>
	public static float camXAngle = 15;

	#region 角色移动检测
	/// <summary>
	/// On a device, forward needs y of at least 0.01 and |y| no smaller than |x|, so an exact
	/// diagonal counts as forward or back, never left or right. In the editor, the W key writes y
	/// as 1 or 0.
	/// </summary>
	public bool bForward(){
		if(Application.platform == RuntimePlatform.WindowsEditor){
			if (Input.GetKey (KeyCode.W)) {
				GamePlayR.move.leftJoystick.position.y=1;
				return true;	
			}else{
				GamePlayR.move.leftJoystick.position.y=0;
				return false;	
			}
		}else{
			if(GamePlayR.move.leftJoystick.position.y>=0.01f 
            & Mathf.Abs(GamePlayR.move.leftJoystick.position.y)>=Mathf.Abs(GamePlayR.move.leftJoystick.position.x)){
				return true;	
			}else{
				return false;	
			}
		}
	}
	
	public bool bBack(){
		if(Application.platform == RuntimePlatform.WindowsEditor){
			if (Input.GetKey (KeyCode.S)) {
				GamePlayR.move.leftJoystick.position.y=-1;
				return true;	
			}else{
				GamePlayR.move.leftJoystick.position.y=0;
				return false;	
			}
		}else{
			if(GamePlayR.move.leftJoystick.position.y<=-0.01f 
            && Mathf.Abs(GamePlayR.move.leftJoystick.position.y)>=Mathf.Abs(GamePlayR.move.leftJoystick.position.x)){
				return true;	
			}else{
				return false;	
			}
		}
	}
	
	/// <summary>
	/// Left and right need |x| strictly greater than |y|, which keeps them exclusive of forward and
	/// back. For example, (-0.5, 0.3) is left, and (-0.5, 0.5) is not.
	/// </summary>
	public bool bLeft(){
		if(Application.platform == RuntimePlatform.WindowsEditor){
			if (Input.GetKey (KeyCode.A)) {
				GamePlayR.move.leftJoystick.position.x=-1;
				return true;	
			}else{
				GamePlayR.move.leftJoystick.position.x=0;
				return false;	
			}
		}else{
			if(GamePlayR.move.leftJoystick.position.x<=-0.01f 
            && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) < Mathf.Abs(GamePlayR.move.leftJoystick.position.x)){
				return true;	
			}else{
				return false;	
			}
		}
	}
	
	public bool bRight(){
		if(Application.platform == RuntimePlatform.WindowsEditor){
			if (Input.GetKey (KeyCode.D)) {
				GamePlayR.move.leftJoystick.position.x=1;
				return true;	
			}else{
				GamePlayR.move.leftJoystick.position.x=0;
				return false;	
			}
		}else{
			if(GamePlayR.move.leftJoystick.position.x>=0.01f 
            && Mathf.Abs(GamePlayR.move.leftJoystick.position.y) < Mathf.Abs(GamePlayR.move.leftJoystick.position.x)){
				return true;	
			}else{
				return false;	
			}
		}
	}
	#endregion
	
	void Start () {
		// The lookups here must succeed before Update and the drag handler run, since both use
		// player and arm without null checks.
		player=PlayerRManager.GetPlayer();
		arm = GameObject.FindGameObjectWithTag("Games").GetComponent<ArmR>();

		xLeftJoyStick *= AdjustGui.xScale;
		
		// Reference width is 800, so on a 1600-pixel-wide screen turnScale is 0.5 and a drag of one
		// pixel turns half as far.
		baseTurnScale=turnScale = 800f/Screen.width;
		xBJ *= AdjustGui.xScale;
		yLeftJoyStick *= Screen.height/480f;
	}

	void Update () {
        if (GameR.gameState != GameStateR.sceneGame)
        {
		    return ;
        }

		if(Application.platform == RuntimePlatform.WindowsEditor){
			if (Input.GetMouseButtonDown(0)) {
				Vector2 m_pos = Input.mousePosition;
				// Presses outside the lower-left region, or presses already taken by the camera
				// slider, leave the stick as it is.
				if(m_pos.x > GamePlayR.move.xLeftJoyStick || m_pos.y > yLeftJoyStick || CameraSliderClick.bClickCameraSlider){
					return ;
				}
				// Background and knob are both centred on the press point, so the stick starts at
				// rest under the finger before JoystickAdjust is called.
				Rect temp=joyStickBg.pixelInset;
				temp.x = m_pos.x - temp.width*0.5f;
				temp.y = m_pos.y - temp.height*0.5f;
				joyStickBg.pixelInset=temp;

				temp=joyStick.pixelInset;
				temp.x = m_pos.x - temp.width*0.5f;
				temp.y = m_pos.y - temp.height*0.5f;
				joyStick.pixelInset=temp;

				leftJoystick.JoystickAdjust();
				joyStickBg.gameObject.SetActive(true);
				joyStick.gameObject.SetActive(true);
			}else{
				joyStickBg.gameObject.SetActive(false);
				joyStick.gameObject.SetActive(false);
				leftJoystick.ResetJoystick();
			}
		}else{
			// Each touch is tested against the region on its own. Only Began and Ended act here,
			// and Moved and Stationary phases leave the stick untouched.
			for (int i=0;i<Input.touchCount;i++) {
				Touch touch = Input.GetTouch(i);
				if(touch.position.x<=GamePlayR.move.xLeftJoyStick)
					if (touch.position.y <= yLeftJoyStick && !CameraSliderClick.bClickCameraSlider) {
							if (touch.phase == TouchPhase.Began) {
								Rect temp=joyStickBg.pixelInset;
								Vector2 m_pos=Input.GetTouch(i).position;
								temp.x = m_pos.x - temp.width*0.5f;
								temp.y = m_pos.y - temp.height*0.5f;
								joyStickBg.pixelInset=temp;
								
								temp=joyStick.pixelInset;
								temp.x = m_pos.x - temp.width*0.5f;
								temp.y = m_pos.y - temp.height*0.5f;
								joyStick.pixelInset=temp;
								leftJoystick.JoystickAdjust();
								joyStickBg.gameObject.SetActive(true);
								joyStick.gameObject.SetActive(true);
							}else if (touch.phase == TouchPhase.Ended) {
								joyStickBg.gameObject.SetActive(false);
								joyStick.gameObject.SetActive(false);
								leftJoystick.ResetJoystick();
							}
					}
			}
		}
		// Runs on every game-scene frame, after any joystick change in either input branch.
		arm.UpdateArm ();
	}
	
	public void FingerGestures_OnFingerMove(DragGesture gesture)
	{
		if (!player.playerController || GameR.gameState != GameStateR.sceneGame)
						return;

		// A drag that begins in the joystick strip belongs to the stick and does not turn the
		// view.
		if (gesture.StartPosition.x <= xLeftJoyStick) {
			return ;
		}


		// While a drag lasts the arms are enlarged and flagged as moving; when it ends they are
		// flagged small and still.
		if (gesture.State == GestureRecognitionState.Ended) {
			arm.bSmall = true;
			arm.bMove = false;


		} else {

			arm.EnlargeArms ();

			arm.bMove = true;
			arm.bSmall = false;
        }

        float dragInterval = gesture.ElapsedTime - preDragTime;
        preDragTime = gesture.ElapsedTime;
        
		float ydelta = 0, xdelta = 0;
		
		ydelta = gesture.DeltaMove.y * 1;
		xdelta = gesture.DeltaMove.x * 1;
			
		// fov times 0.0167 is about fov/60, so at width 800, fov 60 and sensitivity 1, turnScale is
		// about 1 and each pixel turns about one degree.
		turnScale = baseTurnScale * Camera.mainCamera.fov * 0.0167f  * GameR.sensitivityValue;
		
		// With turnScale 1, an upward drag of 10 pixels takes camXAngle from 15 to 5.
		camXAngle -=ydelta * turnScale;
	
		float rotateSpeed=xdelta * turnScale;
		Transform playerTran = player.playerController.transform;
		rotateVec3 = playerTran.eulerAngles;
		// Roll is cleared before the yaw so that the controller turns only about its vertical
		// axis.
		rotateVec3.z = 0;
		playerTran.eulerAngles = rotateVec3;
		player.playerController.transform.Rotate(0, rotateSpeed, 0);
	}

	public void OnFingerDown(FingerDownEvent ee) {

		return ;
		
	}
}
