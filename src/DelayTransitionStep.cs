/// <summary>
/// A notifying step always named "delay", with its third base argument fixed at 1.
/// </summary>
public class DelayTransitionStep : NotifyingWorkoutStep {
	//constructors
	public DelayTransitionStep(float d) : base("delay", d, 1){
	}
}
