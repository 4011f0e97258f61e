/*
 * Plain data for a session: two names, whether it is stock along with its stockId, and an exercise
 * list made with the object that callers fill in place, since it has no setter.
 */
using System.Collections.Generic;

public class WorkoutSession {
	//ivars
	private string name_;
	private string scratchName_;
	private bool isStock_;
	private int stockId_;
	private List<WorkoutExercise> exercises_ = new List<WorkoutExercise>();

	public string name {
		set { this.name_ = value; }
		get { return this.name_; }
	}

	public string scratchName {
		set { this.scratchName_ = value; }
		get { return this.scratchName_; }
	}

	public bool isStock {
		set { this.isStock_ = value; }
		get { return this.isStock_; }
	}

	public int stockId {
		set { this.stockId_ = value; }
		get { return this.stockId_; }
	}

	public List<WorkoutExercise> exercises {
		get { return this.exercises_; }
	}
}
