/// <summary>
/// A hostage of hostage-rescue mode: held like a bomb, freed by QDT's rescue slider (Rescued).
/// </summary>
public class Hostage : Bomb {

	protected override void Show(bool bShow){
		QDT.qdt.ShowRescueHostage(bShow, transform);
	}

	protected override void Done(){
		HostageRescueModeManager.hostageRescueModeManager.Rescued();
	}

	void Rescued(){
		Finish();
	}
}
