public class PauseActivity : NotifyingWorkoutStep {
	//ivars
	private string location_;

	//constructors
	public PauseActivity(string n, float d, int r, string location) : base(n, d, r){
		this.location_ = location;
	}

	//where the pause was placed, such as "e:7"
	public string location {
		// "e:0" is after the first exhale and "e:7" after the eighth, counting from zero.
		get { return this.location_; }
	}
}
