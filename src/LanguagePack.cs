/*
 * Holds one language's interface strings as inspector-set fields, grouped by the screen that shows
 * them, with a name and a string array of detail lines per yoga pose; ExecuteInEditMode lets its
 * MonoBehaviour callbacks run in the editor as well as in play mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class LanguagePack : MonoBehaviour {
	public string languageName;

	//info view
	public string info_pranayama;
	public string info_breathing;
	public string info_exercise;
	public string info_music;
	public string info_animation;

	//exercises view
	public string beginner;
	public string intermediate;
	public string advanced;
	public string addCustomSession;
	public string breathsPerMin;
	public string inhale;
	public string retain;
	public string exhale;
	public string sustain;
	public string create;
	public string newSessionName;
	public string paused;
	public string counts;
	public string reset;
	
	//stats view
	public string timeSpent;
	public string atLevel;

	//settings view
	public string style;
	public string foregroundVolume;
	public string backgroundVolume;
	public string chimeBetweenExercises;
	public string chimeAtEndOfWorkout;

	//purchase view
	public string buyFullVersion;
	
	//yoga names
	public string vaj;
	public string urd;
	public string supta;
	public string pad;
	public string veer;
	public string bhu;
	public string bad1;
	public string bad2;
	public string sarv;
	public string hal;
	public string dhan;
    /// <summary>
    /// Each pose has its own array, so poses can have different numbers of detail lines.
    /// </summary>
    public string[] vajDetail;
    public string[] urdDetail;
    public string[] suptaDetail;
    public string[] padDetail;
    public string[] veerDetail;
    public string[] bhuDetail;
    public string[] bad1Detail;
    public string[] bad2Detail;
    public string[] sarvDetail;
    public string[] halDetail;
    public string[] dhanDetail;

    //settings screen
    public string language;
    
    public string blogError;
    
    //settings view
    public string easy;
    public string normal;
    public string noLoginText;
    
    //login screen
    public string username;
    public string password;
    public string starting;
    public string submit;
}
