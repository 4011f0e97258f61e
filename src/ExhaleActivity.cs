/// <summary>
/// A separate notifying step type that tests and callers can tell apart by type.
/// </summary>
public class ExhaleActivity : NotifyingWorkoutStep {
	//constructors
	public ExhaleActivity(string n, float d, int r) : base(n, d, r){
	}
}
