/// <summary>
/// A separate notifying step type with no behaviour beyond its base class.
/// </summary>
public class InhaleRetainActivity : NotifyingWorkoutStep {
	//constructors
	public InhaleRetainActivity(string n, float d, int r) : base(n, d, r){
	}
}
