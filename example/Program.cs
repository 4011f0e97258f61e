// The start: does Unity's part for the scripts (creates the objects, adds the scripts, calls Start,
// sends the button messages) and prints what they show.
using System;
using UnityEngine;

public static class Program {
	public static void Main(string[] args){
		// The email, from the first argument or a default, must be in PlayerPrefs before Start
		// runs, because the started account line shows the stored sign-in.
		PlayerPrefs.SetString("login_info", args.Length > 0 ? args[0] : "someone@example.com");

		new GameObject("Application").AddComponent<ApplicationController>();
		GameObject accountView = new GameObject("AccountView");
		AccountViewController account = accountView.AddComponent<AccountViewController>();
		// The label is wired to its controller by hand, and it sits on the same object, so
		// messages sent to the view reach both.
		account.accountLine = accountView.AddComponent<SpriteText>();
		GameObject communityView = new GameObject("CommunityView");
		CommunityViewController community = communityView.AddComponent<CommunityViewController>();
		community.communityLabel = communityView.AddComponent<SpriteText>();

		// SendMessage runs Start on each component of the object that has one, private ones too;
		// SpriteText has none, so only the controller reacts.
		accountView.SendMessage("Start", null);
		communityView.SendMessage("Start", null);
		Console.WriteLine("account line: " + account.accountLine.Text);
		Console.WriteLine("community label: " + community.communityLabel.Text);

		// As the view tests check, logout empties the sign-in and loads level zero, so the next
		// two lines print 0 and empty quotes.
		accountView.SendMessage("logoutWasPressed", null);
		Console.WriteLine("level loaded: " + Application.loadedLevel);
		Console.WriteLine("sign-in after logout: \"" + PlayerPrefs.GetString("login_info", string.Empty) + "\"");

		WorkoutSessionLibrary library = WorkoutSessionLibrary.sharedManager;
		foreach(WorkoutSession sess in library.customSessions()){
			Console.WriteLine("custom session: " + sess.name);
		}
		WorkoutSession evening = library.createNewSession("Evening");
		library.addExerciseToSession(evening);
		Console.WriteLine(library.turnSessionIntoJson(evening));
	}
}
