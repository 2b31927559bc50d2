/*
 * Shows a downloaded full-screen image as a menu ad with a close button, and opens
 * GameConfigs.menuAdClickLink when the image is tapped. loadImageForMenuAd enables the component
 * and starts LoadImage, which builds a screen-sized GUITexture object. OnGUI draws the close
 * button while that object exists. Update sends mouse releases to MovementControl for hit testing.
 * mee is assigned in Start, so callers must run after it.
 */
using UnityEngine;
using System.Collections;
using System;
using Prime31;
public class ImageLoader : MonoBehaviour {
	GameObject menuImg;
	public bool isPortraitGame;
	public GUIStyle closeBtn;
	public static ImageLoader mee;
	public bool closeButtonIsLeftSide;
	[HideInInspector]
	public AsyncOperation AsyncOperationObj;
	Vector3 progressBarLocalScale;
	WWW www2;
	bool isShowingMenuAd;
	void Awake()
	{
	}
	public void loadImageForMenuAd(string menuAdVal, string imageToLoad)
	{
		enabled = true;
		 int oad;
		 // TryParse leaves oad at 0 for text it cannot parse, so any flag other than 1 shows
		 // nothing.
		 int.TryParse(menuAdVal, out oad);
		 if (oad ==1 && imageToLoad != null)
		 {
		 	if (imageToLoad.Length > 2)
		 	{
				StartCoroutine(LoadImage(imageToLoad));
			}
		}
	}



	IEnumerator LoadImage(string imageToLoad)
	{
		isShowingMenuAd = true;
		www2 = new WWW(imageToLoad);
		yield return www2;
		
		if(www2.error == null)
		{
			menuImg = new GameObject();
			menuImg.AddComponent<GUITexture>();
			// With zero scale the GUITexture is sized only by pixelInset, here the whole screen
			// from the bottom-left corner. The z of 11 sets its layer among GUITextures.
			menuImg.transform.localScale = Vector3.zero;
			menuImg.GetComponent<GUITexture>().pixelInset = new Rect(0,0,Screen.width,Screen.height);
			menuImg.transform.position = new Vector3(0,0,11);
		    menuImg.GetComponent<GUITexture>().texture = www2.texture;
		}
	}



	

	void Start () {
		mee = this;
		if (closeBtn == null ||  closeBtn.normal.background == null){
			Debug.LogWarning("Hello...Pls add Close button image to the CloseBtn style in ImageLoader.cs");
		}
	}
	

	void OnGUI()
	{
		if(menuImg != null && closeButtonIsLeftSide == false)
		{
			// The button is a square one fifteenth of the screen width, 10 pixels from the top. On
			// a 1200-pixel-wide screen it is 80 wide at x 1100, or at x 100 on the left.
			if (GUI.Button(new Rect(Screen.width - Screen.width/12,10,Screen.width/15,Screen.width/15),"",closeBtn)) 
			{
				menuClickFun();
			}
		}
		if(menuImg != null && closeButtonIsLeftSide == true)
		{
			if (GUI.Button(new Rect(Screen.width/12,10,Screen.width/15,Screen.width/15),"",closeBtn)) 
			{
				menuClickFun();
			}
		}
	}

	void menuClickFun()
	{
		Destroy (menuImg);
		// Turning the component off stops OnGUI and Update until loadImageForMenuAd turns it on
		// again.
		enabled = false;
	}
	void Update () 
	{
		if (Input.GetMouseButtonUp(0)){
			MovementControl(Input.mousePosition);
		}
	}

	void MovementControl(Vector2 position)
	{
		Debug.Log("printing in moment control");
		if(menuImg && menuImg.GetComponent<GUITexture>())
		{
			// GetScreenRect and Input.mousePosition both use bottom-left pixel coordinates, so
			// they compare directly.
			if(menuImg.GetComponent<GUITexture>().GetScreenRect().Contains(position))
			{
				if(GameConfigs.menuAdClickLink.Length > 2)
				{
					enabled = false;
					Destroy (menuImg);
					if (GameConfigs.menuAdClickLink.Contains ("referrer"))
					{
						Application.OpenURL(GameConfigs.menuAdClickLink);
					}
					else
					{
						Application.OpenURL(GameConfigs.menuAdClickLink);
					}
				}
				else
				{
					print ("no link with menu page add.");
					Destroy (menuImg);
				}
			}
		}
	}
}
