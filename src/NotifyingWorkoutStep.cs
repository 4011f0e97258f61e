/*
 * Turns each stage of a workout step into a Unity message of the same name, sent to a notification
 * target object, so any component on it with a matching method, private or not, is called with the
 * step itself. Progress works differently: the four figures are written into the step's progress
 * data object, and that object, not the step, is sent.
 */
using UnityEngine;

//tells the notification target of each stage of a step, by a message of the stage's name
public abstract class NotifyingWorkoutStep : WorkoutStep {
	//constructors
	public NotifyingWorkoutStep(string n, float d, int r) : base(n, d, r){
	}

	override public void stepWillBegin(GameObject notificationTarget){
		notificationTarget.SendMessage("stepWillBegin", this);
	}

	override public void stepDidBegin(GameObject notificationTarget){
		notificationTarget.SendMessage("stepDidBegin", this);
	}

	override public void stepWillPause(GameObject notificationTarget){
		notificationTarget.SendMessage("stepWillPause", this);
	}

	override public void stepDidPause(GameObject notificationTarget){
		notificationTarget.SendMessage("stepDidPause", this);
	}

	override public void stepWillEnd(GameObject notificationTarget){
		notificationTarget.SendMessage("stepWillEnd", this);
	}

	override public void stepDidEnd(GameObject notificationTarget){
		notificationTarget.SendMessage("stepDidEnd", this);
	}

	override public void stepDidProgress(GameObject notificationTarget,float inProcessTime,float inProcessPercentage,float inProcessExerciseTime, float inProcessExercisePercentage){
		this.progressNotificationData.inProcessTime = inProcessTime;
		this.progressNotificationData.inProcessPercentage = inProcessPercentage;
		this.progressNotificationData.inProcessExerciseTime = inProcessExerciseTime;
		this.progressNotificationData.inProcessExercisePercentage = inProcessExercisePercentage;
		// The same object goes out on every call, so a receiver that keeps it sees the values of
		// later calls.
		notificationTarget.SendMessage("stepDidProgress", this.progressNotificationData);
	}
}
