/*
 * Tests the account and community views and the LanguagePack component by building GameObjects by
 * hand, wiring the SpriteText labels, and sending Start and button messages the way Unity would.
 * The account helper creates an Application object first, as the example program does.
 */
using System;
using UnityEngine;
using Xunit;

//the scripts share PlayerPrefs and the library's singleton, as in the app: one test at a time
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ViewTests {
	/// <summary>
	/// Sets the email before Start, since the started view shows the stored sign-in, and returns
	/// the controller, whose gameObject lets tests send further messages.
	/// </summary>
	private static AccountViewController startedAccountView(string email){
		PlayerPrefs.SetString("login_info", email);
		new GameObject("Application").AddComponent<ApplicationController>();
		GameObject view = new GameObject("AccountView");
		AccountViewController account = view.AddComponent<AccountViewController>();
		account.accountLine = view.AddComponent<SpriteText>();
		view.SendMessage("Start", null);
		return account;
	}

	[Fact]
	public void accountViewShowsTheSignedInEmail(){
		Assert.Equal("someone@example.com", startedAccountView("someone@example.com").accountLine.Text);
	}

	[Fact]
	public void logoutClearsTheSignInResetsTheLibraryAndLoadsLevelZero(){
		PlayerPrefs.SetString("customSessions", string.Empty);
		WorkoutSessionLibrary.sharedManager.clearForLogout();
		// This rename exists only in memory; after logout the name reads Stock Yoga Medium again,
		// which shows that logout rebuilds the library's list from storage.
		WorkoutSessionLibrary.sharedManager.customSessions()[0].name = "renamed, not stored";
		// Level 3 is set first, so the later check for level 0 shows that logout loaded it.
		Application.LoadLevel(3);

		startedAccountView("someone@example.com").gameObject.SendMessage("logoutWasPressed", null);

		Assert.Equal(string.Empty, PlayerPrefs.GetString("login_info", "unset"));
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal("Stock Yoga Medium", WorkoutSessionLibrary.sharedManager.customSessions()[0].name);
	}

	[Fact]
	public void communityViewShowsCommunity(){
		GameObject view = new GameObject("CommunityView");
		CommunityViewController community = view.AddComponent<CommunityViewController>();
		community.communityLabel = view.AddComponent<SpriteText>();
		view.SendMessage("Start", null);
		Assert.Equal("community", community.communityLabel.Text);
	}

	[Fact]
	public void languagePackAttachesAndRunsInEditMode(){
		GameObject pack = new GameObject("English");
		pack.AddComponent<LanguagePack>().languageName = "English";
		Assert.Equal("English", pack.GetComponent<LanguagePack>().languageName);
		// LanguagePack must carry ExecuteInEditMode, so it also runs in the editor.
		Assert.True(Attribute.IsDefined(typeof(LanguagePack), typeof(ExecuteInEditModeAttribute)));
	}
}
