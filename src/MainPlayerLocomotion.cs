/*
 * Drives an Animator through two integer parameters, iBLState for the base layer and iNLState for
 * layer 1, plus the fShoot and fIdle floats. Each Do method is meant to be called repeatedly:
 * while a layer is not yet in the wanted state it writes that state's code, and once it is there
 * it writes -1 so the request is not repeated. Standing actions set layer 1 weight to 0, and
 * walking or running ones set it to 1 so layer 1 plays on top. Finished shots and reloads are
 * reported to the PlayerRManager passed in, and bShooted and bReload carry progress between calls.
 */
using UnityEngine;
public class MainPlayerLocomotion {
    private Animator m_Animator;

	/// <summary>
	/// Base layer codes as used below: 1 Idle, 2 Walk, 3 Run, 4 Shoot, 5 Reload, 6 Insert; -1
	/// clears the request.
	/// </summary>
	private int m_iBLState;
	/// <summary>
	/// Layer 1 codes: 1 Idle, 2 Shoot, 3 Reload, 4 Insert; -1 clears the request.
	/// </summary>
	private int m_iNLState;
	
	private int m_fShoot;
	private int m_fIdle;
	private PlayerRManager playerRManager;
	/// <summary>
	/// Set while a sniper shot is in progress and cleared when its Insert finishes; DoShoot and
	/// DoRunShoot share it.
	/// </summary>
	public bool bShooted;
    private bool bReload;

	public MainPlayerLocomotion(Animator animator, PlayerRManager pM) {
		m_Animator = animator;
		// Hashing the names once lets every later Set call skip a string lookup.
		m_iBLState = Animator.StringToHash("iBLState");
		m_iNLState = Animator.StringToHash("iNLState");
		
		m_fShoot = Animator.StringToHash("fShoot");
		m_fIdle = Animator.StringToHash("fIdle");
		playerRManager = pM;
	}

	public void DoIdle(float fidle) {
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Idle")) {
			m_Animator.SetInteger(m_iBLState, 1);
		}
		else {
			m_Animator.SetInteger(m_iBLState, -1);
		}
		m_Animator.SetLayerWeight(1, 0f);
		m_Animator.SetFloat(m_fIdle, fidle);
	}

	public void DoShoot(float fshoot, QWPType wpType) {
        Debug.Log("DoShoot");
        AnimatorStateInfo stateInfo = m_Animator.GetCurrentAnimatorStateInfo(0);
        switch (wpType)
        {
            case QWPType.SNIPERWP:
                Debug.Log("QWPType.SNIPERWP" + !bShooted);
                // Sniper cycle over successive calls: request Shoot and call ResetShoot; once
                // Shoot has played to the end (normalizedTime 1 or more), request Insert; once
                // Insert has also played through, report SetShoot(true) and SetStateIdle and clear
                // bShooted. While either clip is below 1, -1 is written.
                if (!bShooted && !stateInfo.IsName("Base Layer.Shoot"))
                {
                    Debug.Log("QWPType.SNIPERWPOK");
                    m_Animator.SetInteger(m_iBLState, 4);
                    playerRManager.ResetShoot();
                }
                else
                {
                    Debug.Log("Base Layer.Insert");
                    bShooted = true;
                    if (stateInfo.normalizedTime < 1f)
                    {
                        m_Animator.SetInteger(m_iBLState, -1);
                    }
                    else if (!stateInfo.IsName("Base Layer.Insert"))
                    {
                        m_Animator.SetInteger(m_iBLState, 6); //insert
                    }
                    else
                    {
                        playerRManager.SetShoot(true);
                        playerRManager.SetStateIdle();
                        bShooted = false;
                        m_Animator.SetInteger(m_iBLState, -1); //reset to locomotion
                    }
                }
                break;
            case QWPType.SHOTGUN:
                if (!stateInfo.IsName("Base Layer.Shoot"))
                {
                    m_Animator.SetInteger(m_iBLState, 4);
                }
                else if (stateInfo.normalizedTime >= 1f)
                {
                    playerRManager.SetShoot(true);
                    playerRManager.SetStateIdle();
                }
                else
                {
                    m_Animator.SetInteger(m_iBLState, -1);
                }
                break;
            default:
                // Any other weapon requests Shoot on every call, without waiting for the clip or
                // reporting completion.
                m_Animator.SetInteger(m_iBLState, 4);
                break;
        } 
		m_Animator.SetLayerWeight(1, 0f);
		m_Animator.SetFloat(m_fShoot, fshoot);
	}

	public void DoReload() {
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Reload")) {
			m_Animator.SetInteger(m_iBLState, 5);
            bReload = true;
		}
		else {
            // bReload limits the setShoot(true) report to once per reload, when the clip reaches
            // normalizedTime 1.
            if (bReload && m_Animator.GetCurrentAnimatorStateInfo(0).normalizedTime >=1)
            {
                bReload = false;
                playerRManager.setShoot(true);
            }
			m_Animator.SetInteger(m_iBLState, -1);
		}
		m_Animator.SetLayerWeight(1, 0f);
	}

	/// <summary>
	/// Walk on the base layer with Reload on layer 1; completion is reported as in DoReload, but
	/// from layer 1's clip.
	/// </summary>
	public void DoWalkReload() {
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Walk")) {
			m_Animator.SetInteger(m_iBLState, 2);
		}
		else {
			m_Animator.SetInteger(m_iBLState, -1);
		}
		m_Animator.SetLayerWeight(1, 1f);
		
		if(!m_Animator.GetCurrentAnimatorStateInfo(1).IsName("New Layer.Reload")) {
			m_Animator.SetInteger(m_iNLState, 3);
            bReload = true;
		}
		else {
            if (bReload && m_Animator.GetCurrentAnimatorStateInfo(1).normalizedTime >= 1)
            {
                bReload = false;
                playerRManager.setShoot(true);
            }

			m_Animator.SetInteger(m_iNLState, -1);
		}
	}
	public void DoRunReload() {
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Run")) {
			m_Animator.SetInteger(m_iBLState, 3);
		}
		else {
			m_Animator.SetInteger(m_iBLState, -1);
		}
		m_Animator.SetLayerWeight(1, 1f);
		
		if(!m_Animator.GetCurrentAnimatorStateInfo(1).IsName("New Layer.Reload")) {
			m_Animator.SetInteger(m_iNLState, 3);
            bReload = true;
		}
		else {
            if (bReload && m_Animator.GetCurrentAnimatorStateInfo(1).normalizedTime >= 1)
            {
                bReload = false;
                playerRManager.setShoot(true);
            }

			m_Animator.SetInteger(m_iNLState, -1);
		}
	}

	public void DoWalkIdle(float fwalkidle) {
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Walk")) {
			m_Animator.SetInteger(m_iBLState, 2);
		}
		else {
			m_Animator.SetInteger(m_iBLState, -1);
		}
		m_Animator.SetLayerWeight(1, 1f);
		if(!m_Animator.GetCurrentAnimatorStateInfo(1).IsName("New Layer.Idle")) {
			m_Animator.SetInteger(m_iNLState, 1);
		}
		else {
			m_Animator.SetInteger(m_iNLState, -1);
		}
		m_Animator.SetFloat(m_fIdle, fwalkidle);
	}

	public void DoWalkShoot(float fwalkshoot) {
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Walk")) {
			m_Animator.SetInteger(m_iBLState, 2);
		}
		else {
			m_Animator.SetInteger(m_iBLState, -1);
		}
		m_Animator.SetLayerWeight(1, 1f);
		
		if(!m_Animator.GetCurrentAnimatorStateInfo(1).IsName("New Layer.Shoot")) {
			m_Animator.SetInteger(m_iNLState, 2);
		}
		else {
			m_Animator.SetInteger(m_iNLState, -1);
		}
		m_Animator.SetFloat(m_fShoot, fwalkshoot);
	}

	public void DoRunIdle(float frunidle) {
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Run")) {
			m_Animator.SetInteger(m_iBLState, 3);
		}
		else {
			m_Animator.SetInteger(m_iBLState, -1);
		}
		m_Animator.SetLayerWeight(1, 1f);
		if(!m_Animator.GetCurrentAnimatorStateInfo(1).IsName("New Layer.Idle")) {
			m_Animator.SetInteger(m_iNLState, 1);
		}
		else {
			m_Animator.SetInteger(m_iNLState, -1);
		}
		m_Animator.SetFloat(m_fIdle, frunidle);
	}

	public void DoRunShoot(float frunshoot, bool bSniper) {
		if(!m_Animator.GetCurrentAnimatorStateInfo(0).IsName("Base Layer.Run")) {
			m_Animator.SetInteger(m_iBLState, 3);
		}
		else {
			m_Animator.SetInteger(m_iBLState, -1);
		}
		m_Animator.SetLayerWeight(1, 1f);
		m_Animator.SetFloat(m_fShoot, frunshoot);

        // With bSniper, the same Shoot, Insert and report cycle as DoShoot runs on layer 1 with
        // codes 2 and 4; otherwise Shoot is requested on every call.
        AnimatorStateInfo layerInfo = m_Animator.GetCurrentAnimatorStateInfo(1);
        if (bSniper)
        {
            if (!bShooted && !layerInfo.IsName("New Layer.Shoot"))
            {
                m_Animator.SetInteger(m_iNLState, 2);
                playerRManager.ResetShoot();
            }
            else
            {
                Debug.Log(layerInfo.normalizedTime);
                bShooted = true;
                if (layerInfo.normalizedTime < 1f)
                {
                    m_Animator.SetInteger(m_iNLState, -1);
                }
                else if (!layerInfo.IsName("New Layer.Insert"))
                {
                    m_Animator.SetInteger(m_iNLState, 4);
                }
                else
                {
                    playerRManager.SetShoot(true);
                    playerRManager.SetStateIdle();
                    bShooted = false;
                    m_Animator.SetInteger(m_iNLState, -1);
                }
            }
        }
        else
        {
            m_Animator.SetInteger(m_iNLState, 2);
        }

	}

	/// <summary>
	/// Clears both requests but leaves bShooted and bReload as they are.
	/// </summary>
	public void ResetPlayerState() {
		m_Animator.SetInteger(m_iNLState, -1);
		m_Animator.SetInteger(m_iBLState, -1);
	}
}
