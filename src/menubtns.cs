using UnityEngine;
using Prime31;

/// <summary>
/// Main menu handlers. Each public method is wired to a UI button and either loads a scene by name
/// or asks billing or GameConfigs.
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
	/// The handlers from here on ask GameConfigs for more games, or billing for the products that
	/// AndroidInApps grants.
	/// </summary>
	public void More() {
		
		Debug.Log("more...");
		GameConfigs.mee.ShowMoreGames();
	}
	public void Noads() {
		Debug.Log("noads...");
		GoogleIAB.purchaseProduct("com.spy.sniper.shooter.noads");
	}
	public void Restore()
	 {
		Debug.Log("restore...");
		GoogleIAB.queryInventory(new string[] {"com.spy.sniper.shooter.noads", "com.spy.sniper.shooter.unlocklevels", "com.spy.sniper.shooter.unlockguns", "com.spy.sniper.shooter.unlockgunsandlevels"});
	}
	public void Levels()
 {
		Debug.Log("levels...");
		GoogleIAB.purchaseProduct("com.spy.sniper.shooter.unlocklevels");
	}
	public void Cars()
 {
		Debug.Log("trucks...");
		GoogleIAB.purchaseProduct("com.spy.sniper.shooter.unlockguns");
	}
	public void All()
	{
		Debug.Log("trucks&levels...");
		GoogleIAB.purchaseProduct("com.spy.sniper.shooter.unlockgunsandlevels");
	}
}
