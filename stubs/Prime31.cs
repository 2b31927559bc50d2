// Stand-in for the Prime31 Google Play billing and AdMob plug-ins (not their code): there is no store
// and no ad network. Billing answers unpaid: a purchase fails and the inventory lists nothing owned,
// unless a test's own call has put the product into GoogleIAB.owned.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Prime31
{
	public class GooglePurchase
	{
		public string productId;
		public override string ToString() => "GooglePurchase " + productId;
	}

	public class GoogleSkuInfo
	{
		public string productId;
		public override string ToString() => "GoogleSkuInfo " + productId;
	}

	public static class GoogleIAB
	{
		internal static readonly HashSet<string> owned = new HashSet<string>();

		public static void init(string publicKey) => Debug.Log("GoogleIAB: billing started");

		public static void queryInventory(string[] skus)
		{
			Debug.Log("GoogleIAB: inventory asked");
			GoogleIABManager.answer(skus.Where(owned.Contains).Select(s => new GooglePurchase { productId = s }).ToList(),
				skus.Select(s => new GoogleSkuInfo { productId = s }).ToList());
		}

		public static void purchaseProduct(string sku)
		{
			Debug.Log("GoogleIAB: purchase of " + sku + " asked");
			if (owned.Contains(sku)) GoogleIABManager.bought(new GooglePurchase { productId = sku });
			else
			{
				Debug.Log("GoogleIAB: not paid, refused");
				GoogleIABManager.refused("not paid: " + sku, 1);
			}
		}
	}

	public static class GoogleIABManager
	{
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		internal static void bought(GooglePurchase purchase) => purchaseSucceededEvent?.Invoke(purchase);
		internal static void refused(string error, int errorCode) => purchaseFailedEvent?.Invoke(error, errorCode);
		internal static void answer(List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) => queryInventorySucceededEvent?.Invoke(purchases, skus);

		// A new launch of the game in the same process starts with no listeners.
		internal static void reset()
		{
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
			queryInventoryFailedEvent = null;
		}
	}

	public static class AdMobAndroid
	{
		internal static bool ready;

		public static void requestInterstital(string adUnitId)
		{
			ready = true;
			Debug.Log("AdMob: interstitial loaded");
		}

		public static bool isInterstitalReady() => ready;

		public static void displayInterstital()
		{
			ready = false;
			Debug.Log("AdMob: interstitial shown");
		}
	}

	public static class Utils
	{
		public static void logObject(object obj)
		{
			if (obj is IEnumerable items && !(obj is string))
				foreach (object item in items) Debug.Log(item);
			else Debug.Log(obj);
		}
	}
}
