/*
 * Plain data for one exercise: a name, a repetition count and four float durations, each settable
 * with no checks, plus a step list created with the object. The list has only a getter, so it is
 * never swapped out; callers fill and change it in place, and the tests check steps by index.
 */
using System.Collections.Generic;

public class WorkoutExercise {
	//ivars
	private string name_;
	private int repetitions_;
	private float selectedDuration_;
	private float pauseDuration_;
	private float preExerciseDuration_;
	private float postExerciseDuration_;
	private List<WorkoutStep> steps_ = new List<WorkoutStep>();

	public string name {
		set { this.name_ = value; }
		get { return this.name_; }
	}

	public int repetitions {
		set { this.repetitions_ = value; }
		get { return this.repetitions_; }
	}

	public float selectedDuration {
		set { this.selectedDuration_ = value; }
		get { return this.selectedDuration_; }
	}

	public float pauseDuration {
		set { this.pauseDuration_ = value; }
		get { return this.pauseDuration_; }
	}

	public float preExerciseDuration {
		set { this.preExerciseDuration_ = value; }
		get { return this.preExerciseDuration_; }
	}

	public float postExerciseDuration {
		set { this.postExerciseDuration_ = value; }
		get { return this.postExerciseDuration_; }
	}

	public List<WorkoutStep> steps {
		get { return this.steps_; }
	}
}
