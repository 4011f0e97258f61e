/// <summary>
/// A separate notifying step type, passing its three arguments unchanged to the base.
/// </summary>
public class ExhaleRetainActivity : NotifyingWorkoutStep {
	//constructors
	public ExhaleRetainActivity(string n, float d, int r) : base(n, d, r){
	}
}
