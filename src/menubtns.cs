using UnityEngine;

/// <summary>
/// Main menu handlers. Each public method is wired to a UI button and either loads a scene by name
/// or only logs.
/// </summary>
public class menubtns : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		

	
	}
	
	public void Play()
	{
		
		// Play goes to the "GunSelection" scene, not straight to level selection or Loading.
		Application.LoadLevel("GunSelection");
	}
	
	
	public void Settings()
	{
		Application.LoadLevel("Settings");
	
	}

public void Store()
	{
	
		Application.LoadLevel("Store");
	}

public void Home()
	{
	
		Application.LoadLevel("Menu");
	}

	
	
 
	
	/// <summary>
	/// The handlers from here on only write a log line and change nothing.
	/// </summary>
	public void More() {
		
		Debug.Log("more...");
	}
	public void Noads() {
		Debug.Log("noads...");
	}
	public void Restore()
	 {
		Debug.Log("restore...");
	}
	public void Levels()
 {
		Debug.Log("levels...");
	}
	public void Cars()
 {
		Debug.Log("trucks...");
	}
	public void All()
	{
		Debug.Log("trucks&levels...");
	}
}
