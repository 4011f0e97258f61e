/// <summary>
/// A separate notifying step type; the step tests build one to check notifications.
/// </summary>
public class InhaleActivity : NotifyingWorkoutStep {
	//constructors
	public InhaleActivity(string n, float d, int r) : base(n, d, r){
	}
}
