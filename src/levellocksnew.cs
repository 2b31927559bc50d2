/*
 * Hides the lock overlays on the level-select screen for the levels the player has unlocked. On
 * Start it seeds TotalLevelsUnlocked to 1 if the key does not exist yet, then switches on the
 * stored count: a count of N deactivates Lock2 through LockN and leaves the higher locks as they
 * are. The same key gates the LevelN handlers in Levelbtns, so for levels up to 20 the hidden
 * locks and the buttons that respond agree.
 */
using UnityEngine;

public class levellocksnew : MonoBehaviour {
	/// <summary>
	/// There is no Lock1, because level 1 is always open and a count of 1 hides nothing. The fields
	/// run to Lock25, five beyond Level20, the last handler in Levelbtns. Each lock that a
	/// reachable count would hide must be assigned, because SetActive on an unassigned reference
	/// throws and stops the rest of that case.
	/// </summary>
	public GameObject Lock2,Lock3,Lock4,Lock5,Lock6,Lock7,Lock8,Lock9,Lock10,Lock11,Lock12,Lock13,Lock14,Lock15,Lock16,Lock17,Lock18,Lock19,Lock20,Lock21,Lock22,Lock23,Lock24,Lock25;
	void Start () {
	// Seeding the key to 1 makes a fresh install treat level 1 as the only unlocked level. The
	// HasKey check keeps an existing, higher count from being reset each time this screen starts.
	if(!PlayerPrefs.HasKey("TotalLevelsUnlocked"))
			PlayerPrefs.SetInt("TotalLevelsUnlocked",1);
		
		int TotalLevelUnlocked= PlayerPrefs.GetInt("TotalLevelsUnlocked");
		// No case falls through to the lower ones, so case N repeats every call of case N-1 and
		// adds LockN. A count of 0, a negative count or a count above 25 matches no case, so no
		// lock is hidden.
		switch(TotalLevelUnlocked)
		{
			// Count 1 only logs, because the first level has no lock to hide.
			case 1 : Debug.Log("1 Level Unlocked"); break;
			case 2 : Lock2.SetActive(false); break;
			case 3 : Lock2.SetActive(false); Lock3.SetActive(false); break;
			// Example: with 4 stored, Lock2, Lock3 and Lock4 are hidden and Lock5 onward are left
			// alone. This matches Levelbtns, where Level2 to Level4 pass their checks (4 >= N) and
			// Level5 does not.
			case 4 : Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);break;
			case 5 : Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);break;	
		    case 6 : Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);break;				
			case 7 : Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);break;
			case 8 :Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);break;
			case 9 :Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);break;
			case 10:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);break;
			// Adding a lock means adding a field, adding a new case that repeats this full list,
			// and adding the new call to every higher case.
			case 11:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					break;
			case 12:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);break;
			case 13:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);break;
			case 14:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);break;
			case 15:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);break;
			case 16:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);break;
			case 17:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);break;
			case 18:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);Lock18.SetActive(false);break;
			case 19:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);Lock18.SetActive(false);Lock19.SetActive(false);break;
			case 20:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);Lock18.SetActive(false);Lock19.SetActive(false);Lock20.SetActive(false);break;
			// Levelbtns has handlers only up to Level20, so counts 21 to 25 change only which
			// locks are hidden.
			case 21:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);Lock18.SetActive(false);Lock19.SetActive(false);Lock20.SetActive(false);Lock21.SetActive(false);
					break;
			case 22:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);Lock18.SetActive(false);Lock19.SetActive(false);Lock20.SetActive(false);Lock21.SetActive(false);
					Lock22.SetActive(false);break;
			case 23:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);Lock18.SetActive(false);Lock19.SetActive(false);Lock20.SetActive(false);Lock21.SetActive(false);
					Lock22.SetActive(false);Lock23.SetActive(false);break;
			case 24:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);Lock18.SetActive(false);Lock19.SetActive(false);Lock20.SetActive(false);Lock21.SetActive(false);
					Lock22.SetActive(false);Lock23.SetActive(false);Lock24.SetActive(false);break;
			// 25 is the highest count handled. Any larger value falls outside the switch and hides
			// no lock, not even the ones a count of 25 would hide.
			case 25:Lock2.SetActive(false); Lock3.SetActive(false); Lock4.SetActive(false);Lock5.SetActive(false);Lock6.SetActive(false);
				Lock7.SetActive(false);Lock8.SetActive(false);Lock9.SetActive(false);Lock10.SetActive(false);Lock11.SetActive(false);
					Lock12.SetActive(false);Lock13.SetActive(false);Lock14.SetActive(false);Lock15.SetActive(false);Lock16.SetActive(false);
					Lock17.SetActive(false);Lock18.SetActive(false);Lock19.SetActive(false);Lock20.SetActive(false);Lock21.SetActive(false);
					Lock22.SetActive(false);Lock23.SetActive(false);Lock24.SetActive(false);Lock25.SetActive(false);break;
		}
		
		
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
