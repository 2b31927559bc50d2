/*
 * Level-select screen handlers: each LevelN method checks the saved unlock count, saves the chosen
 * level number in PlayerPrefs and hands a scene name to Loading, which streams that scene in and
 * then loads it. Spawnerpoints later reads the saved CurrentLevel to decide which level's objects
 * to switch on, so the scene name and the level number travel separately. RightArrow and LeftArrow
 * page the object named Levels between four fixed local x stops.
 */
using UnityEngine;

public class Levelbtns : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		

	
	}
	
	/// <summary>
	/// Level1 has no unlock check, so it is always playable, even before the TotalLevelsUnlocked
	/// key exists.
	/// </summary>
	public void Level1()
	{
		// CurrentLevel is saved before the scene change so that it is already stored when the next
		// scene starts.
		PlayerPrefs.SetInt("CurrentLevel", 1);
		// Loading reads this static field in Update and in wait to know which scene to stream and
		// load, so it must be set before LoadLevel.
		Loading.levelName = "Level1";
		Application.LoadLevel("Loading");
	}	
	public void Level2()
	{
		// GetInt returns 0 when the key is absent, so every level from 2 up is refused until
		// levellocksnew seeds the key to 1. Example: with 2 stored, Level2 passes (2 >= 2) and
		// Level3 does not.
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=2)
		{
		PlayerPrefs.SetInt("CurrentLevel", 2);
		Loading.levelName = "Level2";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level3()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=3)
		{
		PlayerPrefs.SetInt("CurrentLevel", 3);
		// Level 3 reuses the Level1 scene, so the saved number 3, not the scene name, decides
		// which content Spawnerpoints turns on.
		Loading.levelName = "Level1";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level4()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=4)
		{
		PlayerPrefs.SetInt("CurrentLevel", 4);
		Loading.levelName = "Level2";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level5()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=5)
		{
		PlayerPrefs.SetInt("CurrentLevel", 5);
		// From level 5 on, every handler loads MainLevel, and only the CurrentLevel number tells
		// those levels apart.
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level6()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=6)
		{
		PlayerPrefs.SetInt("CurrentLevel", 6);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}
	public void Level7()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=7)
		{
		PlayerPrefs.SetInt("CurrentLevel", 7);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level8()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=8)
		{
		PlayerPrefs.SetInt("CurrentLevel", 8);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level9()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=9)
		{
		PlayerPrefs.SetInt("CurrentLevel", 9);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level10()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=10)
		{
		PlayerPrefs.SetInt("CurrentLevel", 10);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}
	public void Level11()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=11)
		{
		PlayerPrefs.SetInt("CurrentLevel", 11);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level12()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=12)
		{
		PlayerPrefs.SetInt("CurrentLevel", 12);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level13()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=13)
		{
		PlayerPrefs.SetInt("CurrentLevel", 13);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level14()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=14)
		{
		PlayerPrefs.SetInt("CurrentLevel", 14);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level15()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=15)
		{
		PlayerPrefs.SetInt("CurrentLevel", 15);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level16()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=16)
		{
		PlayerPrefs.SetInt("CurrentLevel", 16);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level17()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=17)
		{
		PlayerPrefs.SetInt("CurrentLevel", 17);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level18()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=18)
		{
		PlayerPrefs.SetInt("CurrentLevel", 18);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level19()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=19)
		{
		PlayerPrefs.SetInt("CurrentLevel", 19);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
	}	
	public void Level20()
	{
		if(PlayerPrefs.GetInt("TotalLevelsUnlocked")>=20)
		{
		PlayerPrefs.SetInt("CurrentLevel", 20);
		Loading.levelName = "MainLevel";
		
		Application.LoadLevel("Loading");
		}
		
	}
	/// <summary>
	/// Each click steps the strip one page left: 0 to -1900, -1900 to -3800, and -3800 to -5700. At
	/// -5700 no check matches, so the last page is the right-hand limit.
	/// </summary>
	public void RightArrow()
	{
	
		 GameObject MovingObject = GameObject.Find("Levels");
		 Debug.Log("Position="+MovingObject.transform.position.x);
		 // Positions are compared with exact float equality, so a strip that is mid-tween or
		 // resting off these exact values matches no branch, and the click does nothing.
		 if (MovingObject.transform.localPosition.x == 0)
				iTween.MoveTo(MovingObject, iTween.Hash("x", -1900, "islocal", true, "time", .5f, "easeType", iTween.EaseType.spring));
                
		if (MovingObject.transform.localPosition.x == -1900)
				iTween.MoveTo(MovingObject, iTween.Hash("x", -3800f, "islocal", true, "time", .5f, "easeType", iTween.EaseType.spring));
				
				if (MovingObject.transform.localPosition.x == -3800   )
				iTween.MoveTo(MovingObject, iTween.Hash("x", -5700, "islocal", true, "time", .5f, "easeType", iTween.EaseType.spring));	
	}
	/// <summary>
	/// This mirrors RightArrow and steps back by 1900 toward 0. At 0 nothing matches, so the first
	/// page is the left-hand limit.
	/// </summary>
	public void LeftArrow()
	{
		 GameObject MovingObject = GameObject.Find("Levels");
		if (MovingObject.transform.localPosition.x == -1900)
				iTween.MoveTo(MovingObject, iTween.Hash("x", 0f, "islocal", true, "time", .5f, "easeType", iTween.EaseType.spring));
                
		if (MovingObject.transform.localPosition.x == -3800)
				iTween.MoveTo(MovingObject, iTween.Hash("x", -1900f, "islocal", true, "time", .5f, "easeType", iTween.EaseType.spring));
				
				if (MovingObject.transform.localPosition.x == -5700  )
				iTween.MoveTo(MovingObject, iTween.Hash("x", -3800f, "islocal", true, "time", .5f, "easeType", iTween.EaseType.spring));	
	}
}
