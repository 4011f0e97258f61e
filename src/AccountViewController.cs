using UnityEngine;

public class AccountViewController : MonoBehaviour {
	//Vars
	public SpriteText accountLine;

	// Use this for initialization
	void Start () {
		accountLine.Text = GameObject.Find("Application").GetComponent<ApplicationController>().getEmail();
	}
	
	/// <summary>
	/// Clears the saved login and resets the session cache before reloading the first scene, so the
	/// next user starts fresh.
	/// </summary>
	private void logoutWasPressed(){
		PlayerPrefs.SetString("login_info", string.Empty); //clear login info for next time
		WorkoutSessionLibrary.sharedManager.clearForLogout(); //clear model
		Application.LoadLevel(0);
	}
}
