/*
 * Tests the shared WorkoutSessionLibrary through its public calls: stock yoga sessions chosen by
 * difficulty, the stock breathing courses, and the user's own sessions kept in PlayerPrefs and
 * read back. Because the library is a singleton, the constructor resets the stored list,
 * difficulty and delay and calls clearForLogout before each test, so no state carries over between
 * tests.
 */
using System.Collections.Generic;
using JsonFx.Json;
using UnityEngine;
using Xunit;

public class SessionLibraryTests {
	private readonly WorkoutSessionLibrary library = WorkoutSessionLibrary.sharedManager;

	public SessionLibraryTests(){
		// An empty stored list makes customSessions give only the default Stock Yoga Medium
		// session.
		PlayerPrefs.SetString("customSessions", string.Empty);
		PlayerPrefs.SetInt("breathingDifficulty", 0);
		PlayerPrefs.SetInt("delay", 0);
		library.clearForLogout();
	}

	[Fact]
	public void stockYogaSessionsGoByDifficulty(){
		// With delay at 2, the first hard exercise's postExerciseDuration is checked as 7 + 2, so
		// the delay option is added to that value.
		PlayerPrefs.SetInt("delay", 2);
		Assert.Equal("Stock Yoga Easy", library.sessionWithDifficultyAndExerciseMode(0, null).name);
		Assert.Equal("Stock Yoga Medium", library.sessionWithDifficultyAndExerciseMode(1, null).name);
		Assert.Null(library.sessionWithDifficultyAndExerciseMode(3, null));

		PlayerPrefs.SetInt("breathingDifficulty", 2);
		WorkoutSession last = library.getLastPerformedSession();
		Assert.Equal("Stock Yoga Hard", last.name);
		Assert.Equal(11, last.exercises.Count);
		Assert.Equal(7 + 2, last.exercises[0].postExerciseDuration);

		//called after another call initialised the library
		WorkoutSession easy = library.stockYogaSession();
		Assert.Equal("Stock Yoga Easy", easy.name);
		Assert.Equal(new[]{ "beg_vaj", "beg_urd", "beg_supta", "beg_pad", "veer" }, easy.exercises.ConvertAll(e => e.name));

		// Moving the easy session to difficulty 1 keeps its name but replaces its exercises with
		// the nine medium ones, starting with vaj.
		library.updateDifficultyForYogaSession(easy, 1);
		Assert.Equal("Stock Yoga Easy", easy.name);
		Assert.Equal("vaj", easy.exercises[0].name);
		Assert.Equal(9, easy.exercises.Count);
	}

	[Fact]
	public void yogaExercisePausesStandWhereTheyArePlaced(){
		//vaj: 8 inhales and exhales, pauses after the first exhale ("e:0") and after the eighth ("e:7")
		List<WorkoutStep> steps = library.sessionWithDifficultyAndExerciseMode(1, null).exercises[0].steps;
		Assert.Equal(8 * 2 + 2, steps.Count);
		Assert.IsType<InhaleActivity>(steps[0]);
		Assert.IsType<ExhaleActivity>(steps[1]);
		PauseActivity first = Assert.IsType<PauseActivity>(steps[2]);
		PauseActivity last = Assert.IsType<PauseActivity>(steps[steps.Count - 1]);
		// The pause placed at "e:0" lasts 2 and the one at "e:7" lasts .6, so a pause's length
		// depends on where it is placed.
		Assert.Equal(new object[]{ "e:0", 2f, "e:7", .6f }, new object[]{ first.location, first.duration, last.location, last.duration });
		Assert.Equal(1.25f * 3, steps[1].duration);
	}

	[Fact]
	public void stockBreathingCoursesAndLookupByName(){
		Assert.Equal(new[]{ "1 : 2", "1 : 1 : 2" }, library.stockBeginnerSessions().ConvertAll(s => s.name));
		Assert.Equal(new[]{ "1 : 2 : 2", "1 : 3 : 2", "1 : 4 : 2" }, library.stockIntermediateSessions().ConvertAll(s => s.name));
		Assert.Equal(new[]{ "1 : 3 : 2 : 1", "1 : 4 : 2 : 1" }, library.stockAdvancedSessions().ConvertAll(s => s.name));

		WorkoutSession course = library.stockSessionByName("1 : 4 : 2 : 1");
		// A lookup by name returns the same object that is in the course list, not a copy.
		Assert.Same(library.stockAdvancedSessions()[1], course);
		Assert.True(course.isStock);
		// Course "1 : 4 : 2 : 1" has stockId 21, and its four steps carry the ratios in its name,
		// with the fourth being an exhale retain.
		Assert.Equal(21, course.stockId);
		List<WorkoutStep> steps = course.exercises[0].steps;
		Assert.Equal(new[]{ 1, 4, 2, 1 }, steps.ConvertAll(s => s.ratio));
		Assert.IsType<ExhaleRetainActivity>(steps[3]);
		Assert.Null(library.stockSessionByName("1 : 9"));
	}

	[Fact]
	public void usersOwnSessionsAreKeptInPlayerPrefs(){
		Assert.Equal("Stock Yoga Medium", Assert.Single(library.customSessions()).name);

		WorkoutSession evening = library.createNewSession("Evening");
		Assert.False(evening.isStock);
		library.addExerciseToSession(evening);
		Assert.Equal(2, evening.exercises.Count);
		Assert.Equal(2, library.deleteCustomSessionAtIndex(2).Count);
		library.deleteCustomSessionAtIndex(0);

		// clearForLogout makes the list be read again from storage, so the single session left is
		// a new object, with the given name now in scratchName.
		library.clearForLogout();
		WorkoutSession stored = Assert.Single(library.customSessions());
		Assert.NotSame(evening, stored);
		Assert.Equal("Evening", stored.scratchName);
		Assert.Equal(new[]{ "Pattern 1", "Pattern 2" }, stored.exercises.ConvertAll(e => e.name));
		Assert.Equal(new[]{ 2, 3 }, stored.exercises[0].steps.ConvertAll(s => s.ratio));
		Assert.Equal(new[]{ 2.5f, 2.5f }, stored.exercises[1].steps.ConvertAll(s => s.duration));

		// The JsonReader turns objects into dictionaries and arrays into object[], which is why
		// the result is indexed and cast this way.
		Dictionary<string, object> json = new JsonReader(library.turnSessionIntoJson(stored)).Deserialize<Dictionary<string, object>>();
		Assert.Equal("Evening", json["name"]);
		Assert.Equal(2, ((object[])json["exercises"]).Length);
	}

	[Fact]
	public void sessionsWithRepeatedStepsAreStoredByTheirPattern(){
		//the default session's exercises repeat their inhales and exhales
		WorkoutSession medium = library.customSessions()[0];
		object[] exercises = (object[])new JsonReader(library.turnSessionIntoJson(medium)).Deserialize<Dictionary<string, object>>()["exercises"];
		Assert.Equal(9, exercises.Length);
		library.createNewSession("Evening");

		library.clearForLogout();
		// After the reload, the first stored session's first exercise comes back with just two
		// steps, with ratios 2 and 3.
		Assert.Equal(new[]{ 2, 3 }, library.customSessions()[0].exercises[0].steps.ConvertAll(s => s.ratio));
	}

	[Fact]
	public void anEmptyStoredListGivesTheDefaultSession(){
		// A stored empty JSON array is treated like no stored list and still gives the default
		// session.
		PlayerPrefs.SetString("customSessions", "[]");
		Assert.Equal("Stock Yoga Medium", Assert.Single(library.customSessions()).name);
	}
}
