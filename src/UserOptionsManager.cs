/*
 * One shared instance reads each option from PlayerPrefs on every access instead of caching it, so
 * a value set there shows at once; a missing option reads as 0 and a missing session list as an
 * empty string. Of the properties, only customSessions can be written.
 */
using UnityEngine;

//the user's options, each kept in PlayerPrefs under its own name
public class UserOptionsManager {
	//member vars
	public int[] exerciseModes;
	private static readonly UserOptionsManager _sharedInstance = new UserOptionsManager();

	public static UserOptionsManager sharedManager {
		get {
			return _sharedInstance;
		}
	}

	public int breathingDifficulty {
		get { return PlayerPrefs.GetInt("breathingDifficulty", 0); }
	}

	public int workoutLevel {
		get { return PlayerPrefs.GetInt("workoutLevel", 0); }
	}

	public int workoutPattern_course {
		get { return PlayerPrefs.GetInt("workoutPattern_course", 0); }
	}

	//whole seconds
	public int delay {
		get { return PlayerPrefs.GetInt("delay", 0); }
	}

	public string customSessions {
		set { PlayerPrefs.SetString("customSessions", value); }
		get { return PlayerPrefs.GetString("customSessions", string.Empty); }
	}
}
