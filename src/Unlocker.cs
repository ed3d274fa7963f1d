/*
 * Reads the stored values for levels one to ten once at start. Each frame it activates the object
 * of every level whose value equals that level's number, the value GameControl writes as its
 * levelNumber under its code key. A missing key reads as 0 and leaves its object as it is.
 * ballFalse clears the shared ball start flag.
 */
using UnityEngine;

public class Unlocker : MonoBehaviour {

	public GameObject levelOne,
					  levelTwo,
					  levelThree,
					  levelFour,
					  levelFive,
					  levelSix,
					  levelSeven,
					  levelEight,
					  levelNine,
					  levelTen;
    int level01Reached,
		level02Reached,
		level03Reached,
		level04Reached,
		level05Reached,
		level06Reached,
		level07Reached,
		level08Reached,
		level09Reached,
		level10Reached;
	
	public void Start()
	{
		// Read only here, so a value saved later in this scene is not seen until Start runs again.
		level01Reached = PlayerPrefs.GetInt("Level01");
		level02Reached = PlayerPrefs.GetInt("Level02");
		level03Reached = PlayerPrefs.GetInt("Level03");
		level04Reached = PlayerPrefs.GetInt("Level04");
		level05Reached = PlayerPrefs.GetInt("Level05");
		level06Reached = PlayerPrefs.GetInt("Level06");
		level07Reached = PlayerPrefs.GetInt("Level07");
		level08Reached = PlayerPrefs.GetInt("Level08");
		level09Reached = PlayerPrefs.GetInt("Level09");
		level10Reached = PlayerPrefs.GetInt("Level10");
	}
	public void ballFalse()
	{
		Ball.hasStarted = false;
	}
	
	void Update () {
		// Objects are only ever activated here and never deactivated, so the check gives the same
		// result every frame.
		if (level01Reached == 1)
		{
			levelOne.SetActive(true);
		}
		
		if (level02Reached == 2)
		{
			levelTwo.SetActive(true);
		}
		
		// Example: Level03 holding 3 activates levelThree; holding 0 or 1 leaves it as it is.
		if (level03Reached == 3)
		{
			levelThree.SetActive(true);
		}
		
		if (level04Reached == 4)
		{
			levelFour.SetActive(true);
		}
		
		if (level05Reached == 5)
		{
			levelFive.SetActive(true);
		}
		
		if (level06Reached == 6)
		{
			levelSix.SetActive(true);
		}
		
		if (level07Reached == 7)
		{
			levelSeven.SetActive(true);
		}
		
		if (level08Reached == 8)
		{
			levelEight.SetActive(true);
		}
		
		if (level09Reached == 9)
		{
			levelNine.SetActive(true);
		}
		
		if (level10Reached == 10)
		{
			levelTen.SetActive(true);
		}
	}
}
