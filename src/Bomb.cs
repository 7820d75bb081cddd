using UnityEngine;

/// <summary>
/// A bomb of break-bomb mode. The player standing within reach starts QDT's defuse slider and
/// leaving stops it; the full slider sends Breaked, and the bomb is gone. One slider runs at a
/// time: of two bombs in reach, the other starts once the first is done.
/// </summary>
public class Bomb : MonoBehaviour {

	public float reach = 2f;
	static Bomb current;

	// Protected so the engine finds it on Hostage too.
	protected void Update(){
		// QDT stops the slider outside gameplay; it starts again from 0 on return.
		if(GameR.gameState != GameState.GAMEPLAY){
			if(current == this) current = null;
			return;
		}
		bool near = RoleImp.Distance2Pos(transform.position, PlayerRManager.playerRManager.transform.position) <= reach;
		if(near && current == null){
			current = this;
			Show(true);
		}else if(!near && current == this){
			current = null;
			Show(false);
		}
	}

	protected virtual void Show(bool bShow){
		QDT.qdt.ShowBreakBomb(bShow, transform);
	}

	protected virtual void Done(){
		BreakBombModeManager.breakBombModeManager.Breaked();
	}

	protected void Finish(){
		Show(false);
		current = null;
		Destroy(gameObject);
		Done();
	}

	void Breaked(){
		Finish();
	}
}
