using UnityEngine;

public class UserInfo{

	// A setting the player never saved is at its normal value, 1.
	public static float GetFloat(string key){
		return PlayerPrefs.GetFloat(key, 1);
	}
}
