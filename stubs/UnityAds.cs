// Stand-in for the Unity Ads plug-in (not its code): no ad network, a shown video ad is a printed line.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show() => Debug.Log("Unity Ads: video ad shown");
	}
}
