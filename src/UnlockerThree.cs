/*
 * Handles levels 21 to 30. It reads each level's stored value once in Start, then each frame
 * activates the object of every level whose value matches its own number. Nothing here deactivates
 * an object, so a level that matched stays shown for the rest of the scene.
 */
using UnityEngine;

public class UnlockerThree : MonoBehaviour
{
	public GameObject levelTwentyOne,
					  levelTwentyTwo,
					  levelTwentyThree,
					  levelTwentyFour,
					  levelTwentyFive,
					  levelTwentySix,
					  levelTwentySeven,
					  levelTwentyEight,
					  levelTwentyNine,
					  levelThirty;

	int level21Reached,
		level22Reached,
		level23Reached,
		level24Reached,
		level25Reached,
		level26Reached,
		level27Reached,
		level28Reached,
		level29Reached,
		level30Reached;
	
	public void Start()
	{
		// PlayerPrefs.GetInt returns 0 for a key never written, and 0 never matches any of the
		// numbers 21 to 30.
		level21Reached = PlayerPrefs.GetInt("Level21");
		level22Reached = PlayerPrefs.GetInt("Level22");
		level23Reached = PlayerPrefs.GetInt("Level23");
		level24Reached = PlayerPrefs.GetInt("Level24");
		level25Reached = PlayerPrefs.GetInt("Level25");
		level26Reached = PlayerPrefs.GetInt("Level26");
		level27Reached = PlayerPrefs.GetInt("Level27");
		level28Reached = PlayerPrefs.GetInt("Level28");
		level29Reached = PlayerPrefs.GetInt("Level29");
		level30Reached = PlayerPrefs.GetInt("Level30");
	}
	
	void Update ()
	{
		// Example: Level21 holding 21 activates levelTwentyOne. A value such as 1, written under
		// the wrong key, would not match.
		if (level21Reached == 21)
		{
			levelTwentyOne.SetActive(true);
		}
		
		if (level22Reached == 22)
		{
			levelTwentyTwo.SetActive(true);
		}
		
		if (level23Reached == 23)
		{
			levelTwentyThree.SetActive(true);
		}
		
		if (level24Reached == 24)
		{
			levelTwentyFour.SetActive(true);
		}
		
		if (level25Reached == 25)
		{
			levelTwentyFive.SetActive(true);
		}
		
		if (level26Reached == 26)
		{
			levelTwentySix.SetActive(true);
		}
		
		if (level27Reached == 27)
		{
			levelTwentySeven.SetActive(true);
		}
		
		if (level28Reached == 28)
		{
			levelTwentyEight.SetActive(true);
		}
		
		if (level29Reached == 29)
		{
			levelTwentyNine.SetActive(true);
		}
		
		if (level30Reached == 30)
		{
			// The last object is named levelThirty, but it follows the same rule: it is shown when
			// Level30 holds 30.
			levelThirty.SetActive(true);
		}
	}
	
}
