// Stand-in for iTween's Hash helper: a Hashtable from key, value pairs.
using System.Collections;

public class iTween {
	public static Hashtable Hash(params object[] args){
		Hashtable hash = new Hashtable();
		for(int i = 0; i < args.Length; i += 2){
			hash.Add(args[i], args[i + 1]);
		}
		return hash;
	}
}
