using UnityEngine;
using Prime31;

public class MenuAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Waits one second, then relies on GameConfigs.mee from an earlier scene.
		Invoke ("ShowAd", 1.0f);
	}

	void ShowAd(){
		GameConfigs.mee.ShowAd ();
	}
	
}
