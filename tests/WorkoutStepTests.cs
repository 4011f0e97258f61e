/*
 * Checks that a notifying step delivers every stage message, with the step as the argument, to a
 * component on the target GameObject. It also checks that progress arrives as the step's own
 * progress data object, holding the four values that were passed.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class WorkoutStepTests {
	/// <summary>
	/// The handlers are private, so the test also shows that SendMessage reaches non-public
	/// methods; each one records the message and the step name in the order received.
	/// </summary>
	private class Receiver : MonoBehaviour {
		public List<string> received = new List<string>();
		public object progress;
		private void stepWillBegin(WorkoutStep step){ received.Add("stepWillBegin " + step.name); }
		private void stepDidBegin(WorkoutStep step){ received.Add("stepDidBegin " + step.name); }
		private void stepWillPause(WorkoutStep step){ received.Add("stepWillPause " + step.name); }
		private void stepDidPause(WorkoutStep step){ received.Add("stepDidPause " + step.name); }
		private void stepWillEnd(WorkoutStep step){ received.Add("stepWillEnd " + step.name); }
		private void stepDidEnd(WorkoutStep step){ received.Add("stepDidEnd " + step.name); }
		/// <summary>
		/// Keeps the object itself, so the test can check that it is the step's
		/// progressNotificationData and not a copy.
		/// </summary>
		private void stepDidProgress(ActivityProgressNotificationData data){ progress = data; }
	}

	[Fact]
	public void eachNotificationReachesItsTarget(){
		GameObject target = new GameObject("Player");
		Receiver receiver = target.AddComponent<Receiver>();
		WorkoutStep step = new InhaleActivity("inhale1", 2.5f, 2);

		step.stepWillBegin(target);
		step.stepDidBegin(target);
		step.stepWillPause(target);
		step.stepDidPause(target);
		step.stepWillEnd(target);
		step.stepDidEnd(target);
		step.stepDidProgress(target, 1f, 0.4f, 3f, 0.1f);

		Assert.Equal(new[]{ "stepWillBegin inhale1", "stepDidBegin inhale1", "stepWillPause inhale1", "stepDidPause inhale1", "stepWillEnd inhale1", "stepDidEnd inhale1" }, receiver.received);
		Assert.Same(step.progressNotificationData, receiver.progress);
		Assert.Equal(new[]{ 1f, 0.4f, 3f, 0.1f }, new[]{ step.progressNotificationData.inProcessTime, step.progressNotificationData.inProcessPercentage, step.progressNotificationData.inProcessExerciseTime, step.progressNotificationData.inProcessExercisePercentage });
	}
}
