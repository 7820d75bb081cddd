/*
 * Places a follow camera the same way as ARPGFollowCameraController, with the same optional
 * fading, but its distance methods act only on itself. Start registers it in its own static
 * arpgfcc, which ARPGFollowCameraController's distance methods call each time they run, and then
 * toggles the object off and on.
 */
using UnityEngine;
using System.Collections.Generic;

public class ARPGFollowCameraController2 : MonoBehaviour {
	
	public static ARPGFollowCameraController2 arpgfcc;
	
	public Transform target;
	public float startingDistance = 10.0f;
	public float maxDistance = 20.0f;
	public float minDistance = 3.0f;

	public float zoomSpeed = 20.0f;
	
	public float targetHeight = 2.0f;
	public float targetWidth = 2.0f;

	public float camRotationSpeed = 70.0f;
	public float rotationDamping = 3.0f;

	public float camXAngle = 15.0f; 
	public float camZAngle = 0;
	float maxCameraAngle = 90;
	float minCameraAngle = 0;

	public bool fadeObjects = false;
	public List<int> layersToTransparent = new List<int>(); 
	public float alpha = 0.3f;

	private Transform myTransform;
	private Transform prevHit = null;

	private float preStartingDistance;
	private Vector3 heightOffset;

	void Start()
	{
		arpgfcc = this;
		preStartingDistance = startingDistance;
		myTransform = transform;
		if(target != null) myTransform.position = target.position;
		
		if(target == null) Debug.LogWarning("No taget added, please add target Game object ");
		// Turning the object off and on runs OnDisable and OnEnable on its components once Start
		// has set the fields.
		gameObject.SetActive (false);
		gameObject.SetActive (true);
	}

	public void MaxStartingDistance()
	{
		// Called every frame it converges on 1.83; at 60 fps one call moves a distance of 10 to
		// about 9.32.
		startingDistance = Mathf.Lerp(startingDistance, 1.83f, 5f * Time.deltaTime);
	}

	public void MinStartingDistance()
	{
		startingDistance = Mathf.Lerp(startingDistance, preStartingDistance, 5f * Time.deltaTime);
	}

	void LateUpdate()
	{

		if (target == null) return;
		
		float yawAngle = target.eulerAngles.y;
		float currentRotatonAngle = myTransform.eulerAngles.y;
		
		currentRotatonAngle = Mathf.LerpAngle(currentRotatonAngle, yawAngle, rotationDamping * Time.deltaTime);

		// Pitch is clamped to -25..35 degrees, so a value of 50 from MoveR.camXAngle gives 35.
		float CamX = Mathf.Clamp(MoveR.camXAngle, -25, 35);
		Quaternion currentRotation = Quaternion.Euler(CamX, currentRotatonAngle, 0);
		
		myTransform.position = target.position;
		heightOffset.x = 0;
		heightOffset.y = -1* targetHeight;
		heightOffset.z = 0;
		// Subtracting heightOffset, which holds -targetHeight in y, lifts the camera by
		// targetHeight above the point startingDistance behind the target.
		myTransform.position -= currentRotation * Vector3.forward * startingDistance + heightOffset;

		Vector3 camTargetPos = target.position;
		camTargetPos.y += targetHeight;
		myTransform.LookAt(camTargetPos);
		myTransform.position -= myTransform.right * targetWidth;

		if(fadeObjects)
		{
			Ray r = new Ray(myTransform.position,  (target.position-myTransform.position).normalized );
			RaycastHit hit;	
			
			if(Physics.Raycast(r, out hit, maxDistance ))
			{		
				Transform objectHit = hit.transform;
				// Only objects whose layer index is in layersToTransparent are faded; any other
				// hit restores the last faded one to opaque white.
				if(layersToTransparent.Contains(objectHit.gameObject.layer))
				{

					if(prevHit != null)
                    { 
						prevHit.renderer.material.color = new Color( 1f, 1f, 1f, 1f);
					}
					
					if(objectHit.renderer != null)
					{
						prevHit = objectHit;
						prevHit.renderer.material.color = new Color(1f, 1f, 1f, alpha);
					}
				}
				else
				{

					if(prevHit != null)
					{ 

						prevHit.renderer.material.color = new Color( 1f, 1f, 1f, 1f);
						prevHit = null;
					}
				}
			}
		}
	}
}
