/*
 * Counts targets hit in the current level against a per-level goal and loads the Win scene once
 * the goal is reached. Start resets the static TargetsFinished and LevelCompleted and picks
 * LevelTarget from the CurrentLevel pref. Update compares the two every frame. FinishLevel
 * advances TotalLevelsUnlocked, a key AndroidInApps also writes, before loading Win.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelTargetmanager : MonoBehaviour
{
	public static LevelTargetmanager instance;
	public int LevelTarget;
	public static int TargetsFinished;
	public static bool LevelCompleted;

	public Text CounterText;

	// Use this for initialization
	void Start ()
	{
		instance = this;
		TargetsFinished = 0;
		LevelCompleted = false;

		// Levels outside 1 to 25, including 0 when CurrentLevel is unset, keep the LevelTarget set
		// in the Inspector.
		int LevelNumber = PlayerPrefs.GetInt("CurrentLevel");
		Debug.Log("current level... %d" + LevelNumber);
		if(LevelNumber == 1) LevelTarget = 1;		
		else if(LevelNumber == 2) LevelTarget = 1;		
		else if(LevelNumber == 3) LevelTarget = 27;
		else if(LevelNumber == 4) LevelTarget = 7;		
		else if(LevelNumber == 5) LevelTarget = 14;		
		else if(LevelNumber == 6) LevelTarget = 8;		
		else if(LevelNumber == 7) LevelTarget = 6;
		else if(LevelNumber == 8) LevelTarget = 23;		
		else if(LevelNumber == 9) LevelTarget = 15;		
		else if(LevelNumber == 10) LevelTarget = 18;		
		else if(LevelNumber == 11) LevelTarget = 14;
		
		else if(LevelNumber == 12) LevelTarget = 18;		
		else if(LevelNumber == 13) LevelTarget = 10;		
		else if(LevelNumber == 14) LevelTarget = 23;		
		else if(LevelNumber == 15) LevelTarget = 22;
		else if(LevelNumber == 16) LevelTarget = 12;		
		else if(LevelNumber == 17) LevelTarget = 20;		
		else if(LevelNumber == 18) LevelTarget = 15;		
		else if(LevelNumber == 19) LevelTarget = 5;
		else if(LevelNumber == 20) LevelTarget = 37;		
		else if(LevelNumber == 21) LevelTarget = 24;		
		else if(LevelNumber == 22) LevelTarget = 25;		
		else if(LevelNumber == 23) LevelTarget = 22;
		else if(LevelNumber == 24) LevelTarget = 28;		
		else if(LevelNumber == 25) LevelTarget = 17;		
    	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// On level 4, with a goal of 7, the seventh hit makes this true, and FinishLevel runs one
		// second later.
		if(TargetsFinished >= LevelTarget && LevelCompleted == false)
		{
			Debug.Log ("win...");
			Invoke("FinishLevel",1);
			 Debug.Log("Level Complete");
		}
	}
		void FinishLevel()
		{
		Debug.Log ("1St target");
		int CurrLevel = PlayerPrefs.GetInt("CurrentLevel");
		int MaxLevel = PlayerPrefs.GetInt("TotalLevelsUnlocked");
		Debug.Log ("-------current level=" + CurrLevel);
		Debug.Log ("-------Unlocked Levels=" + MaxLevel);
		// Unlocking only moves past the frontier. Finishing level 5 with 5 unlocked writes 6,
		// while replaying level 3 leaves the value unchanged.
		if (CurrLevel>= MaxLevel)
		{
			PlayerPrefs.SetInt ("TotalLevelsUnlocked", CurrLevel + 1);
		}
		Debug.Log ("-------Unlocked Levels=" + PlayerPrefs.GetInt ("TotalLevelsUnlocked"));
		
		Application.LoadLevel("Win");
		
		}
	void OnGUI()
	{
		// CounterText must be assigned in the Inspector. It shows progress such as 3/14.
		CounterText.text = TargetsFinished.ToString() + "/" + LevelTarget.ToString();
	}
}
