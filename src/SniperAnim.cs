/*
 * Drives the view-model gun's legacy Animation for idle, draw, reload, shooting and bomb throwing,
 * choosing clips by the player's currently selected gun. Each action that blocks firing clears
 * bShoot, and Update then waits until no clip is playing before it sets bShoot again and sends
 * setShoot true to parent objects. Grenades chain pull-pin, throw and deploy through timed Invoke
 * calls.
 */
using UnityEngine;

public class SniperAnim : MonoBehaviour {
    public GameObject gun;
	bool bShoot = true;
	float preShootTime =0f;
	// Use this for initialization

	void Awake(){

		// Stops any clip that plays automatically, so nothing runs until an action method is
		// called.
		animation.Stop ();
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(!bShoot && !animation.isPlaying){

			bShoot = true;
			gameObject.SendMessageUpwards("setShoot", true);
		}
	
		
	}

	public void idle(){
		animation.CrossFade ("idle");
	}
	
	public void reload(){
        if (PlayerRManager.player.curSelectedGun == (int)GUNS.BOMB)
        {
            bShoot = false;
        }
        else if (PlayerRManager.player.curSelectedGun == (int)GUNS.M3)
        {
            bShoot = true;
            // Shell inserts fire at 0.1 s and 0.6 s, then m3draw at 1.5 s clears bShoot, so Update
            // re-enables firing once the reload clip ends.
            Invoke("m3Insert", 0.1f);
            Invoke("m3Insert", 0.6f);
            animation.Play("reload");
            Invoke("m3draw", 1.5f);

        }
        else
        {
            bShoot = false;
            animation.Play("reload");
        }

	}


	public void draw(){
        if (PlayerRManager.player.curSelectedGun == (int)GUNS.BOMB)
        {
            DeployBomb();
        }
        else
        {
            WeaponR wp = GameR.weaponManager.GetCurSelectWeapon();

            if (name.StartsWith("v_m249"))
            {
                wp.SetShootingInterval(0.067f);
            }
            else if (name.Equals("v_sfgun"))
            {
                wp.SetShootingInterval(animation["shoot1"].clip.length * 0.11f);
            }
            else if ("v_spas12ex2_2".Equals(name))
            {
                wp.SetShootingInterval(animation["shoot1"].clip.length * 0.66f);
            }
            else
            {
                // The default interval is 22% of the shoot1 clip, so a 1 s clip allows a shot
                // every 0.22 s.
                wp.SetShootingInterval(animation["shoot1"].clip.length * 0.22f);
            }
            bShoot = false;
            animation.Play("draw");
        }
	}

	public void shoot1(){
        if (PlayerRManager.player.curSelectedGun == (int)GUNS.BOMB)
        {
            PullinBomb();
        }
        else
        {
            bShoot = false;
            animation.Stop();
            animation["shoot1"].speed = 1f;
            animation.Play("shoot1");
        }

	}

	public void shoot1Loop(){
	}

	public void shootFast(){
		if (animation.IsPlaying ("shootfast")) {
			return;
		}
		// PingPong keeps shootfast cycling back and forth at 2.5x speed, and the IsPlaying check
		// above stops each call from restarting it.
		animation ["shootfast"].wrapMode = WrapMode.PingPong;
		animation ["shootfast"].speed =2.5f;
		animation.Play ("shootfast");
	}

	public void shootEmpty(){

	}

    void PullinBomb()
    {
        animation["pullpin"].speed = 1f;
        animation.Play("pullpin");
        Invoke("throwBomb", 0.6f);
    }

    void throwBomb() {
        animation["throw"].speed = 1f;
        animation.Play("throw");
        Invoke("DeployBomb", 0.5f);
    }

    void DeployBomb()
    {
        bShoot = false;
        animation.Play("deploy");
    }

    public void BoltpullSound()
    {
    }

    public void m3draw()
    {
        SendMessageUpwards("BoltpullSound", SendMessageOptions.DontRequireReceiver);
        bShoot = false;
    }

    public void m3Insert()
    {
        SendMessageUpwards("InsertshellSound");
    }
}
