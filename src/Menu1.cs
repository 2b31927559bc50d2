/*
 * Draws an IMGUI menu of fixed-pixel buttons. Go Store loads the store scene, PromoCode only logs,
 * and the rest do nothing.
 */
using UnityEngine;

public class Menu1 : MonoBehaviour {
	public GUIStyle username_style;
	
	// Use this for initialization
	void Start () {
		print ("this");
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnGUI()
	{
		// The rects are absolute pixels, so the layout does not scale with screen size.
		if(GUI.Button(new Rect(400,470,200,100),"Go Store"))
		{
			
			Application.LoadLevel("store");
			
		}
		
		

		if(GUI.Button(new Rect(200,600,200,100),"Whatsapp"))
		{
		}
		if(GUI.Button(new Rect(10,600,150,100),"Twitter"))
		{
		}
		if(GUI.Button(new Rect(10,700,150,100),"FB Messenger"))
		{
		}
		if(GUI.Button(new Rect(100,470,200,100),"PromoCode"))
		{
			Debug.Log("Balutm showPromo clicked.");
			
		}
		
			if(GUI.Button(new Rect(100,200,200,100),"FB Share"))
			{
			}
		
	}
}
