/*
 * Abstract base for the timed steps of a workout exercise. Each step carries its own new Guid, a
 * float duration, an integer ratio, a name and its own progress notification data, and subclasses
 * implement the lifecycle callbacks that are handed a GameObject to notify. Duration and ratio are
 * stored independently, so the code creating a step decides how one relates to the other.
 */
using System;
using UnityEngine;

public abstract class WorkoutStep {
	//ivars
	private Guid guid_;
	private float duration_;
	private int ratio_;
	private string name_;
	private ActivityProgressNotificationData progressNotificationData_;

	//constructors
	public WorkoutStep(){
		// A fresh Guid per step keeps two steps distinct even when their name, duration and ratio
		// are identical.
		this.guid_ = Guid.NewGuid();
		// Default steps have ratio 1 and zero duration until a caller sets them.
		this.ratio = 1;
		this.duration = 0.0f;
		this.name = "workoutStep: no name";
		progressNotificationData_ = new ActivityProgressNotificationData();
	}

	public WorkoutStep(string n, float d, int r){
		this.guid_ = Guid.NewGuid();
		this.duration = d;
		this.name = n;
		this.ratio = r;
		progressNotificationData_ = new ActivityProgressNotificationData();
	}

	public Guid guid {
		get { return this.guid_; }
	}

	public float duration {
		set { this.duration_ = value; }
		get { return this.duration_; }
	}

	public string name {
		set { this.name_ = value; }
		get { return this.name_; }
	}

	public int ratio {
		set { this.ratio_ = value; }
		get { return this.ratio_; }
	}

	public ActivityProgressNotificationData progressNotificationData {
		get { return progressNotificationData_; }
	}

	abstract public void stepWillBegin(GameObject notificationTarget);
	abstract public void stepDidBegin(GameObject notificationTarget);
	abstract public void stepWillPause(GameObject notificationTarget);
	abstract public void stepDidPause(GameObject notificationTarget);
	abstract public void stepWillEnd(GameObject notificationTarget);
	abstract public void stepDidEnd(GameObject notificationTarget);
	/// <summary>
	/// Progress reports both the step's own elapsed time and fraction and those of the enclosing
	/// exercise.
	/// </summary>
	abstract public void stepDidProgress(GameObject notificationTarget,float inProcessTime,float inProcessPercentage,float inProcessExerciseTime, float inProcessExercisePercentage);
}
