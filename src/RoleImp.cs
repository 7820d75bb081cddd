using UnityEngine;
using System.Collections;

/// <summary>
/// The AI base of ZombieQ and Terrorist. UpdateRole calls the handler of roleState and hands the
/// current animation to callback; ChangeRoleState picks it from the names AddAnimName registered.
/// A dead role stays dead: later state changes are ignored.
/// </summary>
public abstract class RoleImp : MonoBehaviour, RoleI {

	public RoleState roleState = RoleState.Idle;
	public Transform headObj;
	public System.Action<string> callback;
	[HideInInspector]
	public string curAnim;
	[HideInInspector]
	public NavMeshAgent man;
	[HideInInspector]
	public Transform playerObj;
	[HideInInspector]
	public Transform towardPlayer;
	[HideInInspector]
	public GameObject[] hidePoints;
	[HideInInspector]
	public Vector3 destination;

	public float REACHTARGETDISTANCE = 1.5f;
	// Targets further than this are out of sight.
	public float SEEDISTANCE = 30f;
	protected float startTime;
	protected float TIMELONG;
	protected int findingPlayerCount;
	protected float beginAttackTime;

	public float blood = 100, fullBlood = 100, defense = 1, attackforce = 5, attackTimeInterval = 1, hitPlayRandom = 0.1f, roleAi = 50;
	public int hitedCount;

	float walkSpeed = 2, runSpeed = 4;
	Hashtable anims = new Hashtable();

	protected void StartRole(){
		man = GetComponent<NavMeshAgent>();
		hidePoints = GameObject.FindGameObjectsWithTag("HidePoint");
		destination = transform.position;
	}

	protected void AddAnimName(RoleAnim ra, string animName){
		anims[ra] = animName;
	}

	/// <summary>
	/// States changed before the names were registered get their animation now.
	/// </summary>
	protected void AnimAddOk(){
		ChangeRoleState(roleState);
	}

	protected void SetWalkSpeed(float s){
		walkSpeed = s;
	}

	protected void SetRunSpeed(float s){
		runSpeed = s;
	}

	public void ChangeRoleState(RoleState rs){
		if(roleState == RoleState.Die) return;
		roleState = rs;
		RoleAnim ra = RoleAnim.IdleAnim;
		switch(rs){
		case RoleState.Fighting:
		case RoleState.FightingEggObj:
		case RoleState.FightingDestroyObj:
			ra = RoleAnim.ShootAnim;
			break;
		case RoleState.Hide:
		case RoleState.RandomWalk:
		case RoleState.FindingPlayer:
		case RoleState.FindingEggObj:
		case RoleState.FindingDestroyObj:
			ra = RoleAnim.WalkAnim;
			break;
		case RoleState.Hited:
			ra = RoleAnim.HitedAnim;
			break;
		case RoleState.Die:
			ra = RoleAnim.DieAnim;
			break;
		}
		curAnim = anims[ra] as string;
		if(curAnim != null && callback != null) callback(curAnim);
	}

	/// <summary>
	/// One AI step. The animation is handed over again each frame, so an attack clip that has
	/// finished starts the next attack.
	/// </summary>
	public void UpdateRole(){
		if(man) man.speed = (roleState == RoleState.Hide || roleState == RoleState.RandomWalk) ? walkSpeed : runSpeed;
		switch(roleState){
		case RoleState.Idle: PlayIdleAi(); break;
		case RoleState.Hide: PlayHideAi(); break;
		case RoleState.ReadyFight: PlayReadyFightAi(); break;
		case RoleState.Fighting: PlayFightingAi(); break;
		case RoleState.FindingPlayer: PlayFindingPlayerAi(); break;
		case RoleState.RandomWalk: PlayRandomWalkAi(); break;
		case RoleState.FindingEggObj: PlayFindingEggAi(); break;
		case RoleState.FightingEggObj: PlayFightingEggAi(); break;
		case RoleState.FindingDestroyObj: PlayFindingDestroyAi(); break;
		case RoleState.FightingDestroyObj: PlayFightingDestroyAi(); break;
		}
		if(curAnim != null && callback != null && roleState != RoleState.Die) callback(curAnim);
	}

	// A state a role does not handle sends it after the player; one that does not handle the chase
	// walks to its destination.
	protected virtual void PlayIdleAi(){ ChangeRoleState(RoleState.FindingPlayer); }
	protected virtual void PlayHideAi(){ ChangeRoleState(RoleState.FindingPlayer); }
	protected virtual void PlayReadyFightAi(){ ChangeRoleState(RoleState.FindingPlayer); }
	protected virtual void PlayFightingAi(){ ChangeRoleState(RoleState.FindingPlayer); }
	protected virtual void PlayFindingPlayerAi(){ man.SetDestination(playerObj.position); }
	protected virtual void PlayRandomWalkAi(){ ChangeRoleState(RoleState.FindingPlayer); }
	protected virtual void PlayFindingEggAi(){ ChangeRoleState(RoleState.FindingPlayer); }
	protected virtual void PlayFightingEggAi(){ ChangeRoleState(RoleState.FindingPlayer); }
	protected virtual void PlayFindingDestroyAi(){ ChangeRoleState(RoleState.FindingPlayer); }
	protected virtual void PlayFightingDestroyAi(){ ChangeRoleState(RoleState.FindingPlayer); }

	/// <summary>
	/// A shot or a blast reaching this role.
	/// </summary>
	public void OnHit(bool bHitHead){
		hitedCount++;
		Killed(bHitHead);
	}

	protected abstract void Killed(bool bHitHead);

	/// <summary>
	/// Stops the role and takes its hit spheres away, so the body no longer stops shots. A role
	/// without a death animation vanishes at once.
	/// </summary>
	public void RoleDie(){
		if(man) man.Stop();
		foreach(Collider c in GetComponentsInChildren<Collider>()) Destroy(c);
		if(!anims.ContainsKey(RoleAnim.DieAnim)) Destroy(gameObject);
	}

	public void SetPlayerTag(string tag){
		playerObj = GameObject.FindGameObjectWithTag(tag).transform;
	}

	public void SetTowardTag(string tag){
		towardPlayer = GameObject.FindGameObjectWithTag(tag).transform;
	}

	public void SetReachTargetDistance(float d){
		REACHTARGETDISTANCE = d;
	}

	public void SetBlood(float v){ blood = v; }
	public void SetFullBlood(float v){ fullBlood = v; }
	public void SetDefense(float v){ defense = v; }
	public void SetAttackforce(float v){ attackforce = v; }
	public void SetAttackTimeInterval(float v){ attackTimeInterval = v; }
	public void SetHitPlayRandom(float v){ hitPlayRandom = v; }
	public void SetRoleAi(float v){ roleAi = v; }

	/// <summary>
	/// Distance on the ground, heights ignored.
	/// </summary>
	public static float Distance2Pos(Vector3 a, Vector3 b){
		a.y = b.y = 0;
		return Vector3.Distance(a, b);
	}

	public bool NearTarget(Transform t){
		return NearTarget(t, REACHTARGETDISTANCE);
	}

	public bool NearTarget(Transform t, float d){
		return Distance2Pos(transform.position, t.position) <= d;
	}

	public bool CanSeeTarget(Transform t){
		return NearTarget(t, SEEDISTANCE) && Clear(t);
	}

	public bool NoObstacle(){
		return Clear(towardPlayer);
	}

	// No collider between the eyes and t. The ray starts 1 unit out, past the role's own spheres,
	// and stops 2 short of t, before the target's own.
	bool Clear(Transform t){
		Vector3 from = transform.position + Vector3.up * 1.5f;
		Vector3 dir = t.position - from;
		float d = dir.magnitude;
		dir.Normalize();
		return !Physics.Raycast(from + dir, dir, d - 3f);
	}

	/// <summary>
	/// Turns toward t on the ground; true once facing it within 10 degrees.
	/// </summary>
	public bool TowardTarget(Transform t){
		Vector3 to = t.position - transform.position;
		to.y = 0;
		if(to == Vector3.zero) return true;
		transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(to), 360 * Time.deltaTime);
		return Vector3.Angle(transform.forward, to) <= 10;
	}

	public void RandomDestination(){
		destination = transform.position + new Vector3(Random.Range(-10f, 10f), 0, Random.Range(-10f, 10f));
	}
}
