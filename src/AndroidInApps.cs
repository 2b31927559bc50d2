/*
 * Sets up Google Play in-app billing through the Prime31 GoogleIAB plugin and grants bought
 * content by writing PlayerPrefs keys. Start keeps the instance in obj, subscribes to purchase and
 * inventory events, and queries four SKUs. A successful purchase and each owned item returned by a
 * query go through the same product-to-PlayerPrefs mapping, so restoring gives the same state as
 * buying.
 */
using UnityEngine;
using Prime31;
using System.Collections.Generic;


public class AndroidInApps : MonoBehaviour
{
	public static AndroidInApps obj;
	void Start()
	{
		obj = this;
		// this is the app's public key, get it from Google Developer Console
		
		// this is the key needed for verification of purchase.
		var key = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
		GoogleIAB.init( key );
		// Listen for purchase success
		GoogleIABManager.purchaseSucceededEvent += purchaseSucceededEvent;
		// Listen for purchase failure
		GoogleIABManager.purchaseFailedEvent += purchaseFailedEvent;
		
		
	
		GoogleIABManager.queryInventorySucceededEvent += queryInventorySucceededEvent;
		GoogleIABManager.queryInventoryFailedEvent += queryInventoryFailedEvent;
		// The same four SKUs appear again in purchaseFailedEvent and in Store_RS, so a new product
		// must be added to each list and to both grant handlers.
		var skus = new string[] {
			"com.spy.sniper.shooter.noads",
			"com.spy.sniper.shooter.unlocklevels",
			"com.spy.sniper.shooter.unlockguns",
			"com.spy.sniper.shooter.unlockgunsandlevels",
		};
		GoogleIAB.queryInventory(skus);
		
	}

	/// <summary>
	/// Each check is an independent if, so an unknown product ID writes nothing.
	/// </summary>
	void purchaseSucceededEvent(GooglePurchase purchase)
	{

		if(purchase.productId == "com.spy.sniper.shooter.noads")
		{
			PlayerPrefs.SetInt("NoAdsBuy",1);
		}
		if(purchase.productId == "com.spy.sniper.shooter.unlocklevels")
		{
			// Sets both level keys to 15. LevelTargetmanager.FinishLevel only raises
			// TotalLevelsUnlocked when the current level reaches it.
			PlayerPrefs.SetInt("TotalLevelsUnlocked",15);
			PlayerPrefs.SetInt("UnlockedLevels1",15);
		}
		if(purchase.productId == "com.spy.sniper.shooter.unlockguns")
		{
			PlayerPrefs.SetString("UnlockedGuns","1_1_1_1_1_1");
			
		}
		if(purchase.productId == "com.spy.sniper.shooter.unlockgunsandlevels")
		{
			PlayerPrefs.SetString("UnlockedGuns","1_1_1_1_1_1");
			PlayerPrefs.SetInt("TotalLevelsUnlocked",15);
			PlayerPrefs.SetInt("UnlockedLevels1",15);
		}

	}


	/// <summary>
	/// Re-queries inventory, so items already owned are still granted by
	/// queryInventorySucceededEvent.
	/// </summary>
	void purchaseFailedEvent(string error, int errorCode)
	{
		var skus = new string[] {
			"com.spy.sniper.shooter.noads",
			"com.spy.sniper.shooter.unlocklevels",
			"com.spy.sniper.shooter.unlockguns",
			"com.spy.sniper.shooter.unlockgunsandlevels",
		};
		GoogleIAB.queryInventory(skus);
	}
	private void queryInventoryFailedEvent( string error )
	{

		
	}


	/// <summary>
	/// The writes repeat purchaseSucceededEvent and are idempotent, so repeated queries or
	/// duplicate entries leave the same state.
	/// </summary>
	void queryInventorySucceededEvent( List<GooglePurchase> purchases, List<GoogleSkuInfo> skus  )
	{
		Debug.Log( string.Format( "queryInventorySucceededEvent. total purchases: {0}, total skus: {1}", purchases.Count, skus.Count ) );
		Prime31.Utils.logObject( purchases );
		Prime31.Utils.logObject( skus );
		foreach (GooglePurchase pc in purchases) {
			if(pc.productId == "com.spy.sniper.shooter.noads"){

				PlayerPrefs.SetInt ("NoAdsBuy", 1);
			}
			if(pc.productId == "com.spy.sniper.shooter.unlocklevels")
			{
				PlayerPrefs.SetInt("TotalLevelsUnlocked",15);
				PlayerPrefs.SetInt("UnlockedLevels1",15);
			}
			if(pc.productId == "com.spy.sniper.shooter.unlockguns")
			{
				PlayerPrefs.SetString("UnlockedGuns","1_1_1_1_1_1");
				
			}
			if(pc.productId == "com.spy.sniper.shooter.unlockgunsandlevels")
			{
				PlayerPrefs.SetString("UnlockedGuns","1_1_1_1_1_1");
				PlayerPrefs.SetInt("TotalLevelsUnlocked",15);
				PlayerPrefs.SetInt("UnlockedLevels1",15);
			}
		}
	}
}
