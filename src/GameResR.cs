/*
 * Keeps inspector-assigned prefabs, materials and a transform for weapons, maps, and hit, blood
 * and fire effects in one component.
 */
using UnityEngine;

public class GameResR : MonoBehaviour
{
    public static string c = "ZT";
    public GameObject[] weapons;
    public GameObject[] maps;
    public GameObject hitWallEffect;
    public GameObject bloodOutEffectGreen;
    public GameObject bloodOutEffectRed;
    public GameObject playerbloodOutEffect;
    public GameObject fireEffect;
    public GameObject zombieDieExplosion;
    public GameObject decoy;
    public Material skybox1;
    public Material skybox2;
    public Transform lineEf;
    [HideInInspector]
    public ParticleSystem[] pss;

    // Use this for initialization
    void Start()
    {
        // fireEffect must be assigned before Start, and GetComponentsInChildren also collects a
        // ParticleSystem on the fire effect's own root.
        pss = fireEffect.transform.GetComponentsInChildren<ParticleSystem>();
    }
	
    // Update is called once per frame
    void Update()
    {
	
    }

    void OnDestroy()
    {
        Debug.Log("GameResR Destroy");
    }
}
