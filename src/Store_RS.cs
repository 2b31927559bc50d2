/*
 * Turns taps into Google Play purchase requests. Each mouse press is hit-tested against five
 * GUITexture buttons: four start the purchase of one SKU, and the fifth re-queries inventory to
 * restore owned items. Results arrive through the handlers AndroidInApps registers, which write
 * the unlock keys.
 */
using UnityEngine;
using Prime31;

public class Store_RS : MonoBehaviour {

	public GUITexture Btn_Buy_NoAds;
	public GUITexture Btn_Buy_MiniPack;
	public GUITexture Btn_Buy_ThemsPack;
	public GUITexture Btn_Buy_BoosterPack;
	public GUITexture Btn_Buy_ProPack;

	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			MovementControl(Input.mousePosition);
		}
	}
	void MovementControl(Vector2 position){
		// The checks are independent, so a tap inside overlapping buttons triggers each of them.
		// All five fields must be assigned in the Inspector.
		if(Btn_Buy_NoAds.GetScreenRect().Contains(position)){
			print("Btn_Buy_NoAdds Is clicked");
			GoogleIAB.purchaseProduct("com.spy.sniper.shooter.noads");

		}
		if(Btn_Buy_MiniPack.GetScreenRect().Contains(position))
		{
			GoogleIAB.purchaseProduct("com.spy.sniper.shooter.unlockguns");
			print("unlock guns Is clicked");
		}
		if(Btn_Buy_ThemsPack.GetScreenRect().Contains(position))
		{
		
			GoogleIAB.purchaseProduct("com.spy.sniper.shooter.unlocklevels");
			print("unlock Levels Is clicked");
			
		}
		if(Btn_Buy_BoosterPack.GetScreenRect().Contains(position))
		{
		
			GoogleIAB.purchaseProduct("com.spy.sniper.shooter.unlockgunsandlevels");

			print("unlock gns and levels clicked");
		}
		if(Btn_Buy_ProPack.GetScreenRect().Contains(position))
		{
			GoogleIAB.queryInventory(new string[] {"com.spy.sniper.shooter.noads", "com.spy.sniper.shooter.unlocklevels", "com.spy.sniper.shooter.unlockguns", "com.spy.sniper.shooter.unlockgunsandlevels"});
			

			print("Restore Is clicked");
		}
	}

	void checkLocks(){
		
		
	}
}
