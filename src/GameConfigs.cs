/*
 * Lives across scenes as the static mee, schedules the first AdMob interstitial request and the
 * Menu scene load, and downloads an XML config for a house menu ad. xmlparseNSetData reads the
 * mpad node for the image path and click link, and the g node for this game's flags. showOurAd
 * later hands these to ImageLoader on every third call. ShowAd chooses between an AdMob
 * interstitial and a Unity Ads ad, and skips both for NoAdsBuy owners and on the first call after
 * install.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using Prime31;
using UnityEngine.Advertisements;

public class GameConfigs : MonoBehaviour {
	public static GameConfigs mee;
	private string menuAdImgPath = string.Empty;
	public static string menuAdClickLink=string.Empty;
	public static bool LoadedNextScene;
	bool needMenuAd;
	string[] MenuAdValue;
	
	public string xmlPaths3= "http://menuads.example/games/MenuAdForAll_Android.xml";
	public int gameXML_ID = 2;

	int ourad;
	public XmlDocument xmlDoc;

	void Awake()
	{
		mee = this;
		DontDestroyOnLoad (this.gameObject);
	}

	// Use this for initialization
	IEnumerator Start () {
		// RequestAdmob fires after 1 second and LoadMenu after 2. DontDestroyOnLoad in Awake keeps
		// this coroutine running through the scene change.
		Invoke ("RequestAdmob", 1);
		Invoke ("LoadMenu", 2);
		if (!PlayerPrefs.HasKey("isFirstTime")) 
		{
			PlayerPrefs.SetInt("isFirstTime",1);
		}

		WWW www = new WWW(xmlPaths3);
				yield return www;
				
				if( www.error == null)
				{
	
						xmlparseNSetData(www.text);
	
				}
				else
				{
						Debug.Log("Unity XMl S3 ERROR111: "+www.error);
				}
		
	}
	
	void xmlparseNSetData(string wwwtext)
	{
		Debug.Log ("need menu addddd" + needMenuAd);
		Debug.Log ("link.. " + wwwtext);
		xmlDoc = new XmlDocument();
		// A null XmlResolver stops LoadXml from fetching any external DTD or entity named in the
		// downloaded text.
		xmlDoc.XmlResolver = null;
		
		xmlDoc.LoadXml(wwwtext);
		XmlNode node;
		node = xmlDoc.SelectNodes("gameconfigs/mpad")[0];

		if (node.Attributes.GetNamedItem("need").Value=="true")
		{
			if (ImageLoader.mee.isPortraitGame)
			{
				menuAdImgPath = node.Attributes.GetNamedItem ("portrait").Value;
			}
			else
			{
				menuAdImgPath = node.Attributes.GetNamedItem("landscape").Value;
			}
			needMenuAd = true;
			menuAdClickLink = node.Attributes.GetNamedItem("linkto").Value;
			print ("menu link to " + menuAdClickLink);
		}
		print ("menu link to a ");
		// With gameXML_ID 2 this selects gameconfigs/g2. Its st attribute is split on '_', and
		// only element 0 is used, as ImageLoader's on/off flag.
		node = xmlDoc.SelectNodes("gameconfigs/g" + gameXML_ID.ToString())[0];
		MenuAdValue = node.Attributes.GetNamedItem("st").Value.Split ('_');


		if (!needMenuAd)
		{
			Debug.Log("Loading here");
			Invoke ("loadmenusomedelay", 2);
		}
		else
		{
		}
		
	}
	public void showOurAd()
	{
		if (Application.internetReachability == NetworkReachability.NotReachable || PlayerPrefs.GetInt("NoAdsBuy")==1 || MenuAdValue == null)
		{
			return;
		}
				// ourad counts calls down. At 0 it loads the ad and resets to 2, so calls 1, 4 and
				// 7 load it and the two calls in between are skipped.
				if (ourad == 0)
				{
					ourad = 2;
					ImageLoader.mee.loadImageForMenuAd(MenuAdValue[0],menuAdImgPath);
				}
				else
				{
					ourad -= 1;
				}
	}
	public void ShowMoreGames()
	{
		Application.OpenURL(string.Empty);
	}


	void LoadMenu()
	{
		Application.LoadLevel("Menu");
	}

	void RequestAdmob()
	{
		if (PlayerPrefs.GetInt("NoAdsBuy")==1)
		{
			return;
		}
		AdMobAndroid.requestInterstital ("YOUR_ADMOB_INTERSTITIAL_UNIT_ID");
	}
	public void ShowAd()
	{
		Debug.Log ("show Ad Caling..");
		if (PlayerPrefs.GetInt("NoAdsBuy")!=1)
		{
			// Start stores 1 only when the key is missing, and the line after this block stores 2,
			// so only the first ShowAd call after install shows nothing.
			if (PlayerPrefs.GetInt("isFirstTime") != 1)
			{
				if(AdMobAndroid.isInterstitalReady ())
				{
					AdMobAndroid.displayInterstital ();
		
					// A replacement interstitial is requested 60 seconds after one is shown.
					Invoke ("RequestAdmob", 60);
				}
				else
				{
					Advertisement.Show();
				}
			}
		}
		PlayerPrefs.SetInt("isFirstTime",2);
	}
}
