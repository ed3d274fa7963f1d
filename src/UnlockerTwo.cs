/*
 * Handles levels 11 to 20 in the same way as the other unlockers. Stored values are read once at
 * start, and each frame the object of every level whose value equals its number is activated.
 * Values saved after Start are not picked up until the scene loads again.
 */
using UnityEngine;

public class UnlockerTwo : MonoBehaviour {

	public GameObject levelEleven,
					  levelTwelve,
					  levelThirteen,
					  levelFourteen,
					  levelFifteen,
					  levelSixteen,
					  levelSeventeen,
					  levelEighteen,
					  levelNinteen,
					  levelTwenty;
	
	int level11Reached,
		level12Reached,
		level13Reached,
		level14Reached,
		level15Reached,
		level16Reached,
		level17Reached,
		level18Reached,
		level19Reached,
		level20Reached;
	
	public void Start()
	{
		// The keys use two digits, Level11 to Level20, and must match the code strings under which
		// the levels save their numbers.
		level11Reached = PlayerPrefs.GetInt("Level11");
		level12Reached = PlayerPrefs.GetInt("Level12");
		level13Reached = PlayerPrefs.GetInt("Level13");
		level14Reached = PlayerPrefs.GetInt("Level14");
		level15Reached = PlayerPrefs.GetInt("Level15");
		level16Reached = PlayerPrefs.GetInt("Level16");
		level17Reached = PlayerPrefs.GetInt("Level17");
		level18Reached = PlayerPrefs.GetInt("Level18");
		level19Reached = PlayerPrefs.GetInt("Level19");
		level20Reached = PlayerPrefs.GetInt("Level20");
	}
	
	void Update () {
		
		// Example: Level11 holding 11 shows levelEleven; 0 from a missing key leaves it unchanged.
		if (level11Reached == 11)
		{
			levelEleven.SetActive(true);
		}
		
		if (level12Reached == 12)
		{
			levelTwelve.SetActive(true);
		}
		
		if (level13Reached == 13)
		{
			levelThirteen.SetActive(true);
		}
		
		if (level14Reached == 14)
		{
			levelFourteen.SetActive(true);
		}
		
		if (level15Reached == 15)
		{
			levelFifteen.SetActive(true);
		}
		
		if (level16Reached == 16)
		{
			levelSixteen.SetActive(true);
		}
		
		if (level17Reached == 17)
		{
			levelSeventeen.SetActive(true);
		}
		
		if (level18Reached == 18)
		{
			levelEighteen.SetActive(true);
		}
		
		if (level19Reached == 19)
		{
			levelNinteen.SetActive(true);
		}
		
		if (level20Reached == 20)
		{
			levelTwenty.SetActive(true);
		}
	}
}
