/*
 * Lazily created singleton whose log prefixes messages with "test " and passes them to
 * HKDebug.Log.
 */
using UnityEngine;

public class HKMyDebug
{

    private static HKMyDebug instance;

	public static HKMyDebug getInstance(){
		if (instance == null) {
			instance = new HKMyDebug();
				}
		return instance;
	}

	public void log(string _msg){
		HKDebug.Log ("test " + _msg, "g", "HKDEBUG");
	}

}
