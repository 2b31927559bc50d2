using UnityEngine;
using Prime31;

/// <summary>
/// Start is empty, so this component does nothing at runtime.
/// </summary>
public class InGameAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
}
