/*
 * Takes the scene name that the level buttons put in a static field and polls Unity's stream
 * progress for it each frame. Once progress reports 1, a coroutine waits two seconds and then
 * loads that scene.
 */
using UnityEngine;
using System.Collections;


public class Loading : MonoBehaviour {
	public static int getLevelName;
	/// <summary>
	/// The field is static so the level buttons can set it before this component exists. The
	/// default, Loading, is used if no button set it first.
	/// </summary>
	public static string levelName = "Loading";

	
	
	
	private Rect wheelPosition;
	private Vector2 wheelCenter;
	private GUITexture menuScreenButtonStrip, downStrip;
	private float min;
	private float angle = 10f;
	private Vector2 deltaPivot = Vector2.zero;
	
	private Vector3 _homePos = new Vector3(0.0f, 0.9f, 6.0f);
	private Vector3 _backPos = new Vector3(0.0f, 0.0f, 5.0f);
	private Vector3 _moreGamesPos = new Vector3(0.865f, 0.91f, 10.0f);
	private Vector3 _continuePos = new Vector3(0.82f, 0.0f, 5.0f);
	private Vector3 _wheelPos = new Vector3(0.4f, 1.2f, 6.0f);
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
		angle += 100 * Time.deltaTime;
		float m = Application.GetStreamProgressForLevel (levelName);
		if (min <= m) {
			min++;
		}
		
		// This check passes on every frame after progress reaches 1, so a new wait coroutine
		// starts each frame until one of them changes the scene.
		if (Application.GetStreamProgressForLevel (levelName) == 1) {
		
			StartCoroutine (wait ());
		}
		
		
		if (Input.GetMouseButtonDown(0)) {
			MovingControls(Input.mousePosition);	
		}
	
	}
	
	void MovingControls (Vector2 position) {
		}
	
	
	void OnGUI () {
		
		Matrix4x4 _temp = GUI.matrix;
		GUI.matrix = _temp;
	}
	
	

	IEnumerator wait ()
		{
		yield return new WaitForSeconds(2f);
		Application.LoadLevel(levelName);
		}
	
	
	

}
