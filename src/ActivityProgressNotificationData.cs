/// <summary>
/// Four settable float progress figures, a time and a percentage for the step and another pair for
/// its exercise; NotifyingWorkoutStep overwrites the step's progressNotificationData and sends that
/// same object with each progress message.
/// </summary>
public class ActivityProgressNotificationData {
	//ivars
	private float inProcessTime_;
	private float inProcessPercentage_;
	private float inProcessExerciseTime_;
	private float inProcessExercisePercentage_;

	public float inProcessTime {
		set { this.inProcessTime_ = value; }
		get { return this.inProcessTime_; }
	}

	public float inProcessPercentage {
		set { this.inProcessPercentage_ = value; }
		get { return this.inProcessPercentage_; }
	}

	public float inProcessExerciseTime {
		set { this.inProcessExerciseTime_ = value; }
		get { return this.inProcessExerciseTime_; }
	}

	public float inProcessExercisePercentage {
		set { this.inProcessExercisePercentage_ = value; }
		get { return this.inProcessExercisePercentage_; }
	}
}
