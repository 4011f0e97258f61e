using UnityEngine;

public class ApplicationController : MonoBehaviour {
	//the signed-in user's email, kept in PlayerPrefs "login_info" (cleared at logout)
	public string getEmail(){
		// Empty string when nobody has signed in, or after logout.
		return PlayerPrefs.GetString("login_info", string.Empty);
	}
}
