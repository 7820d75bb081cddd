/*
 * Creates five mode manager objects and the prefabs they spawn. One gangsters array is shared by
 * four managers, and EliteQModeManager reuses zombies1. Body builds the collider, agent and clip
 * setup that zombies and gangsters share.
 */
using UnityEngine;

/// <summary>
/// The mode managers of a map scene with their prefabs: zombies (two kinds and a boss),
/// gangsters (AK47 and M4), bombs and hostages. Each role has a body sphere and a "Head" child
/// with its own, set as headObj.
/// </summary>
public static class ModePrefabs
{
	static GameObject Prefab(string name, string tag)
	{
		GameObject go = new GameObject(name);
		Engine.MakePrefab(go);
		go.tag = tag;
		return go;
	}

	static T Manager<T>() where T : Component
	{
		// Each manager is a plain scene object named after its type, such as "ZombieQModeManager",
		// not a prefab.
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}

	// Body and head spheres, sized by s; an agent; the clips named.
	static Transform Body(GameObject go, float s, string[] clips, float[] lens)
	{
		Collider body = go.AddComponent<Collider>();
		body.center = new Vector3(0, s, 0);
		// Everything scales with s. The body centre is at height s with radius 0.5s, and the head
		// sits at 1.75s with radius 0.25s. For the Boss (s = 1.6) that is a body at 1.6 with
		// radius 0.8 and a head at 2.8 with radius 0.4.
		body.radius = 0.5f * s;
		GameObject head = new GameObject("Head");
		head.transform.parent = go.transform;
		head.transform.localPosition = new Vector3(0, 1.75f * s, 0);
		head.AddComponent<Collider>().radius = 0.25f * s;
		go.AddComponent<NavMeshAgent>();
		Animation a = go.AddComponent<Animation>();
		// lens must be at least as long as clips, since it is indexed in step with it.
		for (int i = 0; i < clips.Length; i++)
			a.AddClip(clips[i], lens[i]);
		return head.transform;
	}

	static Transform Zombie(string name, float s)
	{
		GameObject go = Prefab(name, "Zombie");
		Transform head = Body(go, s, new string[] { "idle", "walk", "attack", "hited", "death" }, new float[] { 1, 1, 1, 0.5f, 1.5f });
		go.AddComponent<AudioSource>();
		ZBSound zb = go.AddComponent<ZBSound>();
		zb.hitedSound = new AudioClip(name + "Hited");
		zb.attackSound = new AudioClip(name + "Attack");
		// headObj is the Head transform returned by Body.
		go.AddComponent<ZombieQ>().headObj = head;
		go.AddComponent<ZombieQAnim>();
		return go.transform;
	}

	static Transform Gangster(string name, GUNTYPE gun)
	{
		GameObject go = Prefab(name, "Gangsters");
		Transform head = Body(go, 1, new string[] { "idle", "run", "shoot", "death" }, new float[] { 1, 0.8f, 0.3f, 1.5f });
		Terrorist t = go.AddComponent<Terrorist>();
		t.headObj = head;
		t.gtType = gun;
		return go.transform;
	}

	static Transform Thing<T>(string name, string tag) where T : Component
	{
		GameObject go = Prefab(name, tag);
		go.AddComponent<T>();
		return go.transform;
	}

	public static void Build()
	{
		ZombieQModeManager zm = Manager<ZombieQModeManager>();
		zm.zombies1 = new Transform[] { Zombie("Zombie1", 1) };
		zm.zombies2 = new Transform[] { Zombie("Zombie2", 1.2f) };
		zm.bosss = new Transform[] { Zombie("Boss", 1.6f) };
		// All four managers get this same array object, not copies.
		Transform[] gangsters = { Gangster("GangsterAK", GUNTYPE.AK47), Gangster("GangsterM4", GUNTYPE.M4) };
		Manager<GangsterQModeManager>().gangsters = gangsters;
		BreakBombModeManager bm = Manager<BreakBombModeManager>();
		bm.gangsters = gangsters;
		bm.bomb = Thing<Bomb>("Bomb", "Bomb");
		HostageRescueModeManager hm = Manager<HostageRescueModeManager>();
		hm.gangsters = gangsters;
		hm.hostage = Thing<Hostage>("Hostage", "Hostage");
		EliteQModeManager em = Manager<EliteQModeManager>();
		em.gangsters = gangsters;
		em.zombies = zm.zombies1;
	}
}
