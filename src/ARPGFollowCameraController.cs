/*
 * Places a third-person camera behind and above a target each frame and can fade objects that
 * block the view. Yaw eases toward the target's yaw, and pitch comes from MoveR.camXAngle clamped
 * to -25..35. The camera then aims at a point targetHeight above the target and slides sideways by
 * targetWidth. Start publishes the instance in arpgfcc, and its distance methods also forward to
 * ARPGFollowCameraController2.arpgfcc, which that component's Start must already have set.
 */
using UnityEngine;
using System.Collections.Generic;

public class ARPGFollowCameraController : MonoBehaviour
{

	public static ARPGFollowCameraController arpgfcc;
	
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
	}

	public void MaxStartingDistance()
	{
		// Each call closes 5*deltaTime of the gap to 1.83, so at 60 fps a distance of 10 becomes
		// about 9.32; it must be called every frame to settle.
		startingDistance = Mathf.Lerp(startingDistance, 1.83f, 5f * Time.deltaTime);
		ARPGFollowCameraController2.arpgfcc.MaxStartingDistance();
	}

	public void MinStartingDistance()
	{
		// Eases back toward the distance captured in Start, at the same rate.
		startingDistance = Mathf.Lerp(startingDistance, preStartingDistance, 5f * Time.deltaTime);
		ARPGFollowCameraController2.arpgfcc.MinStartingDistance();
	}

	
	/// <summary>
	/// Runs after all Update calls, so the target's movement for this frame is already applied.
	/// </summary>
	void LateUpdate()
	{

		if (target == null) return;
		
		float yawAngle = target.eulerAngles.y;
		float currentRotatonAngle = myTransform.eulerAngles.y;
		
		// LerpAngle takes the short way round: from 350 toward 10 it passes through 360, not 180.
		currentRotatonAngle = Mathf.LerpAngle(currentRotatonAngle, yawAngle, rotationDamping * Time.deltaTime);
		
		
		float CamX = Mathf.Clamp(MoveR.camXAngle, -25, 35);
		Quaternion currentRotation = Quaternion.Euler(CamX,currentRotatonAngle, 0);
		
		myTransform.position = target.position;
		heightOffset.x = 0;
		heightOffset.y = -1* targetHeight;
		heightOffset.z = 0;
		// Subtracting heightOffset raises the camera by targetHeight. The rest puts it
		// startingDistance back along the damped yaw and clamped pitch.
		myTransform.position -= currentRotation * Vector3.forward * startingDistance + heightOffset;
		
		//Look At and Slide
		Vector3 camTargetPos = target.position;
		camTargetPos.y += targetHeight;
		myTransform.LookAt(camTargetPos);
		// Sliding after LookAt keeps the view direction, so the target sits off-centre rather than
		// being re-aimed.
		myTransform.position -= myTransform.right * targetWidth;
		
		if(fadeObjects)
		{
			// Only the first collider hit within maxDistance along the camera-to-target line is
			// considered.
			Ray r = new Ray(myTransform.position,  (target.position-myTransform.position).normalized );
			RaycastHit hit;	
			
			if(Physics.Raycast(r, out hit, maxDistance ))
			{		
				Transform objectHit = hit.transform;
				if(layersToTransparent.Contains(objectHit.gameObject.layer))	
				{	
					if(prevHit != null)//set the prev hit back to orginal texture
					{ 
						prevHit.renderer.material.color = new Color( 1f, 1f, 1f, 1f);
					}
					
					if(objectHit.renderer != null)//fadeout the hit object
					{
						prevHit = objectHit;
						prevHit.renderer.material.color = new Color(1f, 1f, 1f, alpha);
					}
				}
				else
				{
					if(prevHit != null)//set the prev hit back to orginal texture
					{ 
						prevHit.renderer.material.color = new Color( 1f, 1f, 1f, 1f);
						prevHit = null;
					}
				}
			}
		}
	}
}
