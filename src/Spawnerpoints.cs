/*
 * Runs once in Awake to set up the play scene for the level number stored in PlayerPrefs under
 * CurrentLevel. It activates that level's Level object and its matching dustbins object, then
 * moves the object held in one to that level's spawn point. All twenty level objects, dustbin
 * objects and spawn points are inspector references, and only the set for the stored number is
 * touched.
 */
using UnityEngine;

public class Spawnerpoints : MonoBehaviour {

	public GameObject  one;
	/// <summary>
	/// Fields pair up by number: LevelN and LevelNdustbins are both activated for level N. Both
	/// must be assigned for any level that can be selected, because SetActive on an unassigned
	/// reference throws.
	/// </summary>
	public GameObject Level1, Level2, Level1dustbins, Level2dustbins, Level3, Level3dustbins,Level4,Level4dustbins,Level5,Level5dustbins,
	Level6,Level6dustbins,Level7,Level7dustbins,Level8,Level8dustbins,Level9,Level9dustbins,Level10,Level10dustbins,
	Level11,Level11dustbins,Level12,Level12dustbins,
	Level13,Level13dustbins,Level14,Level14dustbins,Level15,Level15dustbins,Level16,Level16dustbins,
	Level17,Level17dustbins,Level18,Level18dustbins,Level19,Level19dustbins,Level20,Level20dustbins;
	
	/// <summary>
	/// spawnPointN is read only for level N, and only its position is copied.
	/// </summary>
	public Transform spawnPoint1,
	spawnPoint2,
	spawnPoint3,
	spawnPoint4,
	spawnPoint5,
	spawnPoint6,
	spawnPoint7,
	spawnPoint8,
	spawnPoint9,
	spawnPoint10,
	spawnPoint11,
	spawnPoint12,
	spawnPoint13,
	spawnPoint14,
	spawnPoint15,
	spawnPoint16,
	spawnPoint17,
	spawnPoint18,
	spawnPoint19,
	spawnPoint20;
	
	/// <summary>
	/// Awake is used so the level content is switched on before the Start methods of other scripts
	/// in the scene run.
	/// </summary>
	void Awake () {
		
		
		
		// A missing CurrentLevel key reads as 0. Any value outside 1 to 20 matches no branch, so
		// nothing is activated and one keeps its authored position.
		if(PlayerPrefs.GetInt ("CurrentLevel")==1)
		{

			Level1.SetActive(true);
		Level1dustbins.SetActive(true);
		
		one.transform.position = spawnPoint1.transform.position;
		

		}
		
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 2) {
			Level2.SetActive(true);
			Level2dustbins.SetActive(true);
			
			one.transform.position = spawnPoint2.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 3) {
			Level3.SetActive(true);
			Level3dustbins.SetActive(true);
			
			one.transform.position = spawnPoint3.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 4) {
			Level4.SetActive(true);
			Level4dustbins.SetActive(true);
			
			one.transform.position = spawnPoint4.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 5) {
			Level5.SetActive(true);
			Level5dustbins.SetActive(true);
			
			one.transform.position = spawnPoint5.transform.position;
		}
		// The chain restarts here, and again at 11 and 16. CurrentLevel holds a single value, so
		// at most one branch across all four chains runs.
		if (PlayerPrefs.GetInt ("CurrentLevel") == 6) {
			Level6.SetActive(true);
			Level6dustbins.SetActive(true);
			
			one.transform.position = spawnPoint6.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 7) {
			Level7.SetActive(true);
			Level7dustbins.SetActive(true);
			
			one.transform.position = spawnPoint7.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 8) {
			Level8.SetActive(true);
			Level8dustbins.SetActive(true);
			
			one.transform.position = spawnPoint8.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 9) {
			Level9.SetActive(true);
			Level9dustbins.SetActive(true);
			
			one.transform.position = spawnPoint9.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 10) {
			Level10.SetActive(true);
			Level10dustbins.SetActive(true);
			
			one.transform.position = spawnPoint10.transform.position;
		}
		if (PlayerPrefs.GetInt ("CurrentLevel") == 11) {
			Level11.SetActive(true);
			Level11dustbins.SetActive(true);
			
			one.transform.position = spawnPoint11.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 12) {
			Level12.SetActive(true);
			Level12dustbins.SetActive(true);
			one.transform.position = spawnPoint12.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 13) {
			Level13.SetActive(true);
			Level13dustbins.SetActive(true);
			
			one.transform.position = spawnPoint13.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 14) {
			Level14.SetActive(true);
			Level14dustbins.SetActive(true);
			
			one.transform.position = spawnPoint14.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 15) {
			Level15.SetActive(true);
			Level15dustbins.SetActive(true);
			
			one.transform.position = spawnPoint15.transform.position;
		}if (PlayerPrefs.GetInt ("CurrentLevel") == 16) {
			Level16.SetActive(true);
			Level16dustbins.SetActive(true);
			
			one.transform.position = spawnPoint16.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 17) {
			Level17.SetActive(true);
			Level17dustbins.SetActive(true);
			
			one.transform.position = spawnPoint17.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 18) {
			Level18.SetActive(true);
			Level18dustbins.SetActive(true);
			
			one.transform.position = spawnPoint18.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 19) {
			Level19.SetActive(true);
			Level19dustbins.SetActive(true);
			
			one.transform.position = spawnPoint19.transform.position;
		}
		else if (PlayerPrefs.GetInt ("CurrentLevel") == 20) {
			Level20.SetActive(true);
			Level20dustbins.SetActive(true);
			
			one.transform.position = spawnPoint20.transform.position;
		}
	}
}
