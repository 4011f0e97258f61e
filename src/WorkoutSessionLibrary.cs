/*
 * Builds, caches and stores the breathing and yoga workout sessions behind one shared instance.
 * The lazy list accessors call init on first use, which loads custom sessions from a JSON string
 * in PlayerPrefs, builds the fixed ratio sessions and caches an easy yoga session; clearForLogout
 * only drops the flag, so the next such accessor rebuilds everything. Yoga sessions are assembled
 * fresh by createYogaExercise, reading the current delay option on each build. Custom sessions are
 * written back as a JSON array by persistCustomSessions after createNewSession and each in-range
 * delete, in the flat per-exercise shape that initCustomSessions parses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using JsonFx.Json;

public class WorkoutSessionLibrary {
	//member vars
	private bool initialized_;
	private List<WorkoutSession> stockBeginnerSessions_;
	private List<WorkoutSession> stockIntermediateSessions_;
	private List<WorkoutSession> stockAdvancedSessions_;
	private WorkoutSession stockYogaBeginnerEasySession_;
	private WorkoutSession stockYogaBeginnerMediumSession_;
	private WorkoutSession stockYogaBeginnerHardSession_;
	/// <summary>
	/// Built once during init with the delay option of that moment; stockYogaSession hands out this
	/// same instance every time.
	/// </summary>
	private WorkoutSession stockYogaEasySession_;
	private WorkoutSession stockYogaMediumSession_;
	private WorkoutSession stockYogaHardSession_;
	private List<WorkoutSession> customSessions_;
	/// <summary>
	/// Created once at type initialization, so every caller shares this library and its lists.
	/// </summary>
	private static readonly WorkoutSessionLibrary _sharedInstance = new WorkoutSessionLibrary();

	public static WorkoutSessionLibrary sharedManager {
		get {
			return _sharedInstance;
		}
	}

	public WorkoutSession sessionWithDifficultyAndExerciseMode(int diff, int[] mode){
        WorkoutSession ret = null;
        // Only diff picks the session: 0, 1 and 2 give easy, medium and hard, and any other value
        // leaves ret null; each call builds a new session rather than reusing a cached one.
        switch(diff){
            case 0: ret = this.createStockYogaEasySession(); break;
            case 1: ret = this.createStockYogaMediumSession(); break;
            case 2: ret = this.createStockYogaHardSession(); break;
        }
        return ret;

    }

    public WorkoutSession getLastPerformedSession(){
        if(initialized_ == false){
            // Initializes first so the custom and stock lists exist before the session is built
            // from the user's stored difficulty.
            init();
        }
        return sessionWithDifficultyAndExerciseMode(UserOptionsManager.sharedManager.breathingDifficulty, UserOptionsManager.sharedManager.exerciseModes);
    }

    public WorkoutSession createNewSession(string name){
        // New custom sessions start with one exercise of inhale 2 then exhale 3; sessionWithHash
        // gives each step a duration equal to its ratio.
        Hashtable hash = iTween.Hash(
            "stock",    false,
            "name",     name,
            "scratch_name", name,
            "inhale",   2,
            "exhale",   3
        );
		WorkoutSession sess = sessionWithHash(hash);
		customSessions_.Add(sess);
		persistCustomSessions();
		return sess;
    }

    public List<WorkoutSession> deleteCustomSessionAtIndex(int idx){
    	// An index at or beyond the end is ignored and nothing is persisted; the live list is
    	// returned in both cases.
    	if(idx < customSessions_.Count){
    		customSessions_.RemoveAt(idx);
    		persistCustomSessions();
    	}
    	return customSessions_;
    }

    private WorkoutSession courseSessionFromUserOptions(){
        WorkoutSession ret = null;
        // Levels 0, 1 and 2 index the beginner, intermediate and advanced lists by
        // workoutPattern_course; any other level, negative ones included, returns null.
        if(UserOptionsManager.sharedManager.workoutLevel < 3){
            if(UserOptionsManager.sharedManager.workoutLevel == 0){
                ret = stockBeginnerSessions_[UserOptionsManager.sharedManager.workoutPattern_course];
            }
            else if(UserOptionsManager.sharedManager.workoutLevel == 1){
                ret = stockIntermediateSessions_[UserOptionsManager.sharedManager.workoutPattern_course];
            }
            else if(UserOptionsManager.sharedManager.workoutLevel == 2){
                ret = stockAdvancedSessions_[UserOptionsManager.sharedManager.workoutPattern_course];
            }
        }
        return ret;
    }

    public void updateDifficultyForYogaSession(WorkoutSession session, int difficulty){
        // Replaces the exercises in place, so the session keeps its name and identity while its
        // content switches to a freshly built session of the new difficulty.
        session.exercises.Clear();
        session.exercises.AddRange(sessionWithDifficultyAndExerciseMode(difficulty, UserOptionsManager.sharedManager.exerciseModes).exercises);
    }

    public WorkoutSession stockYogaSession(){
    	if(initialized_ == false){
    		this.init();
    	}
    	return this.stockYogaEasySession_;
    }

	public string turnSessionIntoJson(WorkoutSession session){
		// Flattens each exercise into one object keyed by step kind; for example an exercise with
		// inhale ratio 2 and exhale ratio 3 becomes name empty, its two durations, inhale 2 and
		// exhale 3.
		Hashtable root = new Hashtable();
		root.Add("name", session.name);
		root.Add("scratch_name", session.scratchName);

		ArrayList exes = new ArrayList();
		for(int i=0;i<session.exercises.Count;i++){
			Hashtable exe = new Hashtable();
			exe.Add("name", string.Empty);
			exe.Add("selectedduration", (int)session.exercises[i].selectedDuration);
			exe.Add("pauseduration", (int)session.exercises[i].pauseDuration);

			// Only ratios are written, not step durations; if an exercise holds several steps of
			// one kind, the last one's ratio overwrites the earlier ones.
			for(int s=0;s<session.exercises[i].steps.Count;s++){
				if(session.exercises[i].steps[s] is InhaleActivity){ exe["inhale"] = session.exercises[i].steps[s].ratio; }
				if(session.exercises[i].steps[s] is InhaleRetainActivity){ exe["inhaleretain"] = session.exercises[i].steps[s].ratio; }
				if(session.exercises[i].steps[s] is ExhaleActivity){ exe["exhale"] = session.exercises[i].steps[s].ratio; }
				if(session.exercises[i].steps[s] is ExhaleRetainActivity){ exe["exhaleretain"] = session.exercises[i].steps[s].ratio; }
			}

			exes.Add(exe);
		}
		root.Add("exercises", exes);

		return JsonWriter.Serialize(root);
	}

	public WorkoutSession sessionWithHash(Hashtable info){
		WorkoutSession sess = new WorkoutSession();
		// The name key is required; scratch_name and stock are optional, and stock-id is read only
		// when stock is present.
		sess.name = info["name"].ToString();
		if(info.ContainsKey("scratch_name")){ sess.scratchName = info["scratch_name"].ToString(); }
		if(info.ContainsKey("stock")){
            sess.isStock = (bool)info["stock"];
            if(info.ContainsKey("stock-id")){
                sess.stockId = (int)info["stock-id"];
            }
        }

		// Every hash yields exactly one exercise, with one repetition and a selected duration of
		// 1.
		WorkoutExercise exe = new WorkoutExercise();
		exe.name = string.Empty;
		exe.repetitions = 1;
		exe.selectedDuration = 1;
		exe.pauseDuration = 0;
		//exercise steps
		if(info.ContainsKey("inhale")){
			exe.steps.Add(new InhaleActivity("inhale", (int)info["inhale"], (int)info["inhale"]));
		}
        if(info.ContainsKey("inhaleretain")){
            exe.steps.Add(new InhaleRetainActivity("inhale retain", (int)info["inhaleretain"], (int)info["inhaleretain"]));
        }
        if(info.ContainsKey("exhale")){
            exe.steps.Add(new ExhaleActivity("exhale", (int)info["exhale"], (int)info["exhale"]));
        }
        if(info.ContainsKey("exhaleretain")){
            exe.steps.Add(new ExhaleRetainActivity("exhale retain", (int)info["exhaleretain"], (int)info["exhaleretain"]));
        }
        sess.exercises.Add(exe);

		return sess;
	}

	private void init(){
		// Custom sessions load first, then the stock lists are built, and the flag is set only
		// after the cached easy session exists.
		this.initCustomSessions();
		this.initStockSessions();
		this.stockYogaEasySession_ = this.createStockYogaEasySession();
		this.initialized_ = true;
	}

	public void persistCustomSessions(){		
		// Writes the same per-exercise shape as turnSessionIntoJson, but for the whole custom list
		// as one JSON array, and stores it on the user options.
		ArrayList custom_sessions = new ArrayList();
		for(int i=0;i<customSessions_.Count;i++){
			Hashtable sess = new Hashtable();
			sess.Add("name", customSessions_[i].name);
			sess.Add("scratch_name", customSessions_[i].scratchName);

			ArrayList exes = new ArrayList();
			for(int j=0;j<customSessions_[i].exercises.Count;j++){
				Hashtable exe = new Hashtable();
				exe.Add("name", string.Empty);
				exe.Add("selectedduration", (int)customSessions_[i].exercises[j].selectedDuration);
				exe.Add("pauseduration", (int)customSessions_[i].exercises[j].pauseDuration);

				for(int s=0;s<customSessions_[i].exercises[j].steps.Count;s++){
					if(customSessions_[i].exercises[j].steps[s] is InhaleActivity){ exe["inhale"] = customSessions_[i].exercises[j].steps[s].ratio; }
					if(customSessions_[i].exercises[j].steps[s] is InhaleRetainActivity){ exe["inhaleretain"] = customSessions_[i].exercises[j].steps[s].ratio; }
					if(customSessions_[i].exercises[j].steps[s] is ExhaleActivity){ exe["exhale"] = customSessions_[i].exercises[j].steps[s].ratio; }
					if(customSessions_[i].exercises[j].steps[s] is ExhaleRetainActivity){ exe["exhaleretain"] = customSessions_[i].exercises[j].steps[s].ratio; }
				}

				exes.Add(exe);
			}
			sess.Add("exercises", exes);

			custom_sessions.Add(sess);
		}
		UserOptionsManager.sharedManager.customSessions = JsonWriter.Serialize(custom_sessions);
	}

	private bool hasAttribute(JsonReader inp, string key){
		Dictionary<string, object> attributes = inp.Deserialize<Dictionary<string, object>>();

		return attributes.ContainsKey(key);
	}

	public void addExerciseToSession(WorkoutSession sess){
		// Builds a throwaway session through sessionWithHash only to take its single exercise of
		// inhale 2 then exhale 2 and append it to sess; the change is not persisted here.
		Hashtable hash = iTween.Hash(
			"name", 	string.Empty,
			"inhale", 	2,
			"exhale", 	2
		);
		WorkoutSession holder = sessionWithHash(hash);

		sess.exercises.Add(holder.exercises[0]);
	}

	public void initCustomSessions(){
		customSessions_ = new List<WorkoutSession>();
        
        // An empty stored string, or a stored empty array, seeds the list with one medium stock
        // yoga session so the list is never empty after init.
        string custom_sessions_string = PlayerPrefs.GetString("customSessions", string.Empty);
        if(custom_sessions_string.Length == 0){
        	customSessions_.Add(this.createStockYogaMediumSession());
        }
        else{
		JsonReader reader = new JsonReader(custom_sessions_string);
		Array stored_sessions = reader.Deserialize<Array>();
		if(stored_sessions.Length == 0){
			customSessions_.Add(this.createStockYogaMediumSession());
		}
		for(int i=0;i<stored_sessions.Length;i++){
			WorkoutSession sess = new WorkoutSession();
			// Each stored session must have name, scratch_name and exercises keys; a missing one
			// makes the dictionary lookup throw.
			Dictionary<string, object> sessdict = (Dictionary<string, object>)stored_sessions.GetValue(i);
			sess.name = sessdict["name"].ToString();
			sess.scratchName = sessdict["scratch_name"].ToString();
			Array exes = (Array)sessdict["exercises"];
			for(int e=0;e<exes.Length;e++){
				WorkoutExercise exe = new WorkoutExercise();
				// Exercises get display names numbered from one, so the third stored exercise
				// becomes Pattern 3.
				exe.name = "Pattern "+(e+1);
                exe.selectedDuration = 1;
                exe.pauseDuration = 0;
				Dictionary<string, object> exedict = (Dictionary<string,object>)exes.GetValue(e);
				if(exedict.ContainsKey("inhale")){ exe.steps.Add(new InhaleActivity("inhale", 1f, (int)exedict["inhale"])); }
				if(exedict.ContainsKey("inhaleretain")){ exe.steps.Add(new InhaleRetainActivity("inhale retain", 1f, (int)exedict["inhaleretain"])); }
				if(exedict.ContainsKey("exhale")){ exe.steps.Add(new ExhaleActivity("exhale", 1f, (int)exedict["exhale"])); }
				if(exedict.ContainsKey("exhaleretain")){ exe.steps.Add(new ExhaleRetainActivity("exhale retain", 1f, (int)exedict["exhaleretain"])); }
                if(exedict.ContainsKey("selectedduration")){ exe.selectedDuration = (int)exedict["selectedduration"]; }
                if(exedict.ContainsKey("pauseduration")){ exe.pauseDuration = (int)exedict["pauseduration"]; }

				// Durations are rebuilt from ratios with the same 1.25 factor createYogaExercise
				// uses, replacing the placeholder 1 given at construction, so inhale 2 lasts 2.5
				// and exhale 3 lasts 3.75.
				for(int s=0;s<exe.steps.Count;s++){
					exe.steps[s].duration = exe.steps[s].ratio*1.25f;
				}

				exe.repetitions = 1;
				sess.exercises.Add(exe);
			}
			customSessions_.Add(sess);
		}
		}
	}

	public void initStockSessions(){
		// Each call replaces all three lists, giving two beginner, three intermediate and two
		// advanced sessions, whose names spell out their ratios.
		stockBeginnerSessions_ = new List<WorkoutSession>();
		stockIntermediateSessions_ = new List<WorkoutSession>();
		stockAdvancedSessions_ = new List<WorkoutSession>();

		stockBeginnerSessions_.Add(sessionWithHash(iTween.Hash(
			"stock",	true,
			"stock-id", 1,
			"name",		"1 : 2",
			"inhale", 	1,
			"exhale",	2
		)));
		stockBeginnerSessions_.Add(sessionWithHash(iTween.Hash(
			"stock",	true,
			"stock-id", 2,
			"name",		"1 : 1 : 2",
			"inhale", 	1,
			"inhaleretain", 1,
			"exhale",	2
		)));
		stockIntermediateSessions_.Add(sessionWithHash(iTween.Hash(
			"stock",	true,
			"stock-id", 10,
			"name",		"1 : 2 : 2", 
			"inhale", 	1,
			"inhaleretain", 2,
			"exhale",	2
		)));
		stockIntermediateSessions_.Add(sessionWithHash(iTween.Hash(
			"stock",	true,
			"stock-id", 11,
			"name",		"1 : 3 : 2",
			"inhale", 	1, 
			"inhaleretain", 3,
			"exhale",	2
		)));
		stockIntermediateSessions_.Add(sessionWithHash(iTween.Hash(
			"stock",	true,
			"stock-id", 12,
			"name",		"1 : 4 : 2",
			"inhale", 	1,
			"inhaleretain", 4,
			"exhale",	2
		)));
		stockAdvancedSessions_.Add(sessionWithHash(iTween.Hash(
			"stock",	true,
			"stock-id", 20,
			"name",		"1 : 3 : 2 : 1",
			"inhale", 	1,
			"inhaleretain", 3,
			"exhale",	2,
			"exhaleretain", 1
		)));
		stockAdvancedSessions_.Add(sessionWithHash(iTween.Hash(
			"stock",	true,
			"stock-id", 21,
			"name",		"1 : 4 : 2 : 1",
			"inhale", 	1,
			"inhaleretain", 4,
			"exhale",	2,
			"exhaleretain", 1
		)));
		
	}

	private WorkoutExercise createDelayExercise(string name, float duration){
		WorkoutExercise exe = new WorkoutExercise();
		exe.name = name;
		exe.repetitions = 1;
		exe.steps.Add(new DelayTransitionStep(duration));
		return exe;
	}

	/// <summary>
	/// Interleaves breath steps round by round: in round n it adds the nth inhale, retain, exhale
	/// and sustain if that count allows, and each step lasts 1.25 times its ratio, so ratio 2 gives
	/// 2.5 and ratio 3 gives 3.75.
	/// </summary>
	private WorkoutExercise createYogaExercise(string name, int inhaleCount, int retainCount, int exhaleCount, int sustainCount, int reps , float preExerciseDuration, float postExerciseDuration, int inhaleRatio, int retainRatio, int exhaleRatio, int suspendRatio){
		WorkoutExercise exe = new WorkoutExercise();
		exe.name = name;
		exe.repetitions = reps;
		exe.preExerciseDuration = preExerciseDuration;
		exe.postExerciseDuration = postExerciseDuration;

		int iter = 0;
		bool cont = true;

		//repetitions
		while(cont){
			if(iter < inhaleCount){ exe.steps.Add(new InhaleActivity("inhale"+(iter+1), 1.25f*inhaleRatio, inhaleRatio)); }
			if(iter < retainCount){ exe.steps.Add(new InhaleRetainActivity("inhaleretain"+(iter+1), 1.25f*retainRatio, retainRatio)); }
			if(iter < exhaleCount){ exe.steps.Add(new ExhaleActivity("exhale"+(iter+1), 1.25f*exhaleRatio, exhaleRatio)); }
			if(iter < sustainCount){ exe.steps.Add(new ExhaleRetainActivity("exhaleretain"+(iter+1), 1.25f*suspendRatio, suspendRatio)); }

			iter++;

			// The loop runs one round past the largest count, so counts of 7 give rounds 0 through
			// 7 and the last round adds nothing.
			if(iter > inhaleCount && iter > exhaleCount && iter > retainCount && iter > sustainCount){
				cont = false;
			}
		}

		// An exercise whose counts are all zero still gets one zero-length delay step, so it is
		// never empty.
		if(exe.steps.Count == 0){
			exe.steps.Add(new DelayTransitionStep(0));
		}
		return exe;
	}


	/// <summary>
	/// Same as the overload above, but it also inserts pause steps at spots named by
	/// pauseLocations; pauseDurations is read at the same index, so it needs at least as many
	/// entries.
	/// </summary>
	private WorkoutExercise createYogaExercise(string name, int inhaleCount, int retainCount, int exhaleCount, int sustainCount, float[] pauseDurations, int reps, float preExerciseDuration, float postExerciseDuration, int inhaleRatio, int retainRatio, int exhaleRatio, int suspendRatio, string[] pauseLocations){
		WorkoutExercise exe = new WorkoutExercise();
		exe.name = name;
		exe.repetitions = reps;
		exe.preExerciseDuration = preExerciseDuration;
		exe.postExerciseDuration = postExerciseDuration;

		int iter = 0;
		bool cont = true;

		Dictionary<string, PauseActivity> inhale_pauses = new Dictionary<string, PauseActivity>();
		Dictionary<string, PauseActivity> retain_pauses = new Dictionary<string, PauseActivity>();
		Dictionary<string, PauseActivity> exhale_pauses = new Dictionary<string, PauseActivity>();
		Dictionary<string, PauseActivity> sustain_pauses = new Dictionary<string, PauseActivity>();

		for(int i=0;i<pauseLocations.Length;i++){
			// A location has the form kind, separator, index, with one or two index digits: e:6
			// keys 6 under exhale and i:10 keys 10 under inhale; a repeated location overwrites
			// the earlier pause.
			string idx = pauseLocations[i].Length > 3? pauseLocations[i][2].ToString()+pauseLocations[i][3].ToString(): pauseLocations[i][2].ToString();
			if(pauseLocations[i][0] == 'i'){
				inhale_pauses[idx] = new PauseActivity("pause"+(i+1), pauseDurations[i], 1, pauseLocations[i]);
			}
			else if(pauseLocations[i][0] == 'r'){
				retain_pauses[idx] = new PauseActivity("pause"+(i+1), pauseDurations[i], 1, pauseLocations[i]);
			}
			else if(pauseLocations[i][0] == 'e'){
				exhale_pauses[idx] = new PauseActivity("pause"+(i+1), pauseDurations[i], 1, pauseLocations[i]);
			}
			else if(pauseLocations[i][0] == 's'){
				sustain_pauses[idx] = new PauseActivity("pause"+(i+1), pauseDurations[i], 1, pauseLocations[i]);
			}
		}

		//repetitions
		while(cont){
			// Key p under inhale places a pause before the very first inhale; every other key
			// places its pause right after that round's step of the same kind.
			if(iter == 0 && inhale_pauses.ContainsKey("p")){ exe.steps.Add(inhale_pauses["p"]); }
			if(iter < inhaleCount){ exe.steps.Add(new InhaleActivity("inhale"+(iter+1), 1.25f*inhaleRatio, inhaleRatio)); }
			// Pauses are looked up by round number, so e:0 follows the first exhale and, with 7
			// exhales, e:6 follows the last; a key equal to the count matches only in the final
			// empty round.
			if(inhale_pauses.ContainsKey(iter.ToString())){ exe.steps.Add(inhale_pauses[iter.ToString()]); }
			if(iter < retainCount){ exe.steps.Add(new InhaleRetainActivity("inhaleretain"+(iter+1), 1.25f*retainRatio, retainRatio)); }
			if(retain_pauses.ContainsKey(iter.ToString())){ exe.steps.Add(retain_pauses[iter.ToString()]); }
			if(iter < exhaleCount){ exe.steps.Add(new ExhaleActivity("exhale"+(iter+1), 1.25f*exhaleRatio, exhaleRatio)); }
			if(exhale_pauses.ContainsKey(iter.ToString())){ exe.steps.Add(exhale_pauses[iter.ToString()]); }
			if(iter < sustainCount){ exe.steps.Add(new ExhaleRetainActivity("exhaleretain"+(iter+1), 1.25f*suspendRatio, suspendRatio)); }
			if(sustain_pauses.ContainsKey(iter.ToString())){ exe.steps.Add(sustain_pauses[iter.ToString()]); }

			iter++;

			if(iter > inhaleCount && iter > exhaleCount && iter > retainCount && iter > sustainCount){
				cont = false;
			}
		}

		if(exe.steps.Count == 0){
			exe.steps.Add(new DelayTransitionStep(0));
		}
		return exe;
	}

    /// <summary>
    /// Pre and post durations are in the same units as step durations; post adds the current delay
    /// option, so with delay 2 the first exercise waits 7 before and 9 after.
    /// </summary>
    private WorkoutSession createStockYogaEasySession(){
        float delay_time = UserOptionsManager.sharedManager.delay;
        WorkoutSession sess = new WorkoutSession();
		sess.name = "Stock Yoga Easy";
		sess.scratchName = sess.name;
		// Every yoga exercise here inhales with ratio 2 and exhales with ratio 3, with no retain
		// or sustain steps.
		sess.exercises.Add(createYogaExercise("beg_vaj", 7, 0, 7, 0, new float[]{2f,.6f}, 1, 7, (7+delay_time), 2, 0, 3, 0, new string[]{"e:0", "e:6"}));
      	sess.exercises.Add(createYogaExercise("beg_urd", 8, 0, 8, 0, new float[]{.5f,2.2f}, 1, 7, (7+delay_time), 2, 0, 3, 0, new string[]{"i:0", "i:7"}));
        sess.exercises.Add(createYogaExercise("beg_supta", 7, 0, 7, 0, new float[]{4f,1}, 1, 6, (6+delay_time), 2, 0, 3, 0, new string[]{"e:0", "e:6"}));
        sess.exercises.Add(createYogaExercise("beg_pad", 8, 0, 8, 0, new float[]{.7f}, 1, 3, (3+delay_time), 2, 0, 3, 0, new string[]{"i:1"}));
        // The final exercise of each yoga session uses a plain post duration without delay_time.
        sess.exercises.Add(createYogaExercise("veer", 13, 0, 13, 0, new float[]{1f}, 1, 4, 3, 2, 0, 3, 0, new string[]{"e:6"}));
        return sess;
    }

 	private WorkoutSession createStockYogaMediumSession(){
 		WorkoutSession sess = new WorkoutSession();
        float delay_time = UserOptionsManager.sharedManager.delay;
		sess.name = "Stock Yoga Medium";
		sess.scratchName = sess.name;
		// Medium and hard reuse the easy pause pattern per pose but add one breath per count,
		// shifting the closing pause index up to match, such as e:7 with 8 exhales here.
		sess.exercises.Add(createYogaExercise("vaj", 8, 0, 8, 0, new float[]{2f,.6f}, 1, 7, (7+delay_time), 2, 0, 3, 0, new string[]{"e:0", "e:7"}));
 		sess.exercises.Add(createYogaExercise("urd", 9, 0, 9, 0, new float[]{.5f,2.2f}, 1, 7, (7+delay_time), 2, 0, 3, 0, new string[]{"i:0", "i:8"}));
 		sess.exercises.Add(createYogaExercise("supta", 8, 0, 8, 0, new float[]{4f,1}, 1, 6, (6+delay_time), 2, 0, 3, 0, new string[]{"e:0", "e:7"}));
 		sess.exercises.Add(createYogaExercise("pad", 9, 0, 9, 0, new float[]{.7f}, 1, 3, (3+delay_time), 2, 0, 3, 0, new string[]{"i:1"}));
 		sess.exercises.Add(createYogaExercise("veer", 13, 0, 13, 0, new float[]{1f}, 1, 4, (3+delay_time), 2, 0, 3, 0, new string[]{"e:6"}));
 		sess.exercises.Add(createYogaExercise("bhu", 8, 0, 8, 0, new float[]{1.2f}, 1, 7, (4+delay_time), 2, 0, 3, 0, new string[]{"i:0"}));
 		sess.exercises.Add(createYogaExercise("bad1", 9, 0, 9, 0, new float[]{.5f,2.4f}, 1, 8, (8+delay_time), 2, 0, 3, 0, new string[]{"e:0","i:8"}));
 		sess.exercises.Add(createYogaExercise("bad2", 9, 0, 9, 0, new float[]{.2f,1.2f}, 1, 8, (8+delay_time), 2, 0, 3, 0, new string[]{"e:0","i:8"}));
		sess.exercises.Add(createYogaExercise("dhan", 8, 0, 8, 0, new float[]{2.7f,.2f}, 1, 9, 9, 2, 0, 3, 0, new string[]{"i:0","e:7"}));
 
 		return sess;
 	}

 	private WorkoutSession createStockYogaHardSession(){
 		WorkoutSession sess = new WorkoutSession();
        float delay_time = UserOptionsManager.sharedManager.delay;
 		sess.name = "Stock Yoga Hard";
 		sess.scratchName = sess.name;
 		sess.exercises.Add(createYogaExercise("adv_vaj", 9, 0, 9, 0, new float[]{2f,.6f}, 1, 7, (7+delay_time), 2, 0, 3, 0, new string[]{"e:0", "e:8"}));
 		sess.exercises.Add(createYogaExercise("adv_urd", 10, 0, 10, 0, new float[]{.5f,2.2f}, 1, 7, (7+delay_time), 2, 0, 3, 0, new string[]{"i:0", "i:9"}));
 		sess.exercises.Add(createYogaExercise("adv_supta", 9, 0, 9, 0, new float[]{4f,1}, 1, 6, (6+delay_time), 2, 0, 3, 0, new string[]{"e:0", "e:8"}));
 		sess.exercises.Add(createYogaExercise("adv_pad", 10, 0, 10, 0, new float[]{.7f}, 1, 3, (3+delay_time), 2, 0, 3, 0, new string[]{"i:1"}));
 		sess.exercises.Add(createYogaExercise("veer", 13, 0, 13, 0, new float[]{1f}, 1, 4, (3+delay_time), 2, 0, 3, 0, new string[]{"e:6"}));
 		sess.exercises.Add(createYogaExercise("adv_bhu", 9, 0, 9, 0, new float[]{1.2f}, 1, 7, (4+delay_time), 2, 0, 3, 0, new string[]{"i:0"}));
 		sess.exercises.Add(createYogaExercise("adv_bad1", 10, 0, 10, 0, new float[]{.5f,2.4f}, 1, 8, (8+delay_time), 2, 0, 3, 0, new string[]{"e:0","i:9"}));
 		sess.exercises.Add(createYogaExercise("adv_bad2", 10, 0, 10, 0, new float[]{.2f,1.2f}, 1, 8, (8+delay_time), 2, 0, 3, 0, new string[]{"e:0","i:9"}));
		sess.exercises.Add(createYogaExercise("adv_dhan", 9, 0, 9, 0, new float[]{2.7f,.75f}, 1, 9, (9+delay_time), 2, 0, 3, 0, new string[]{"i:0","e:8"}));
		sess.exercises.Add(createYogaExercise("sarv", 9, 0, 9, 0, new float[]{2.4f}, 1, 7, (7+delay_time), 2, 0, 3, 0, new string[]{"i:0"}));
		// Three pauses here: one after the first exhale, then one after the ninth inhale and one
		// after the ninth exhale.
		sess.exercises.Add(createYogaExercise("hal", 9, 0, 9, 0, new float[]{2.3f, 0.7f, 0.5f}, 1, 7, 7, 2, 0, 3, 0, new string[]{"e:0","i:8","e:8"}));
 		return sess;
 	}

	public List<WorkoutSession> stockBeginnerSessions(){
		if(initialized_ == false){
			this.init();
		}
		return stockBeginnerSessions_;
	}

	public List<WorkoutSession> stockIntermediateSessions(){
		if(initialized_ == false){
			this.init();
		}
		return stockIntermediateSessions_;
	}

	public List<WorkoutSession> stockAdvancedSessions(){
		if(initialized_ == false){
			this.init();
		}
		return stockAdvancedSessions_;
	}

	public List<WorkoutSession> customSessions(){
		if(initialized_ == false){
			this.init();
		}
		return customSessions_;
	}

	public WorkoutSession stockSessionByName(string name){
		// Calling stockBeginnerSessions first makes sure init has run, so the other two lists are
		// filled; the first name match in beginner, intermediate, advanced order is returned, or
		// null.
		List<WorkoutSession> all = new List<WorkoutSession>(this.stockBeginnerSessions());
		all.AddRange(stockIntermediateSessions_);
		all.AddRange(stockAdvancedSessions_);
		return all.Find(sess => sess.name == name);
	}

	public void clearForLogout(){
		// Drops only the flag; the lists stay in memory until the next lazy accessor reruns init
		// and rebuilds them from stored data.
		this.initialized_ = false;
	}
}
