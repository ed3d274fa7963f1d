/*
 * Same pattern for levels 31 to 35. The stored values are read once at start, and each frame the
 * object of every level whose value equals its own number is activated.
 */
using UnityEngine;

public class UnlockerFour : MonoBehaviour
{
	public GameObject levelThirtyOne,
					  levelThirtyTwo,
					  levelThirtyThree,
					  levelThirtyFour,
					  levelThirtyFive;
	int level31Reached,
		level32Reached,
		level33Reached,
		level34Reached,
		level35Reached;
	
	public void Start()
	{
		level31Reached = PlayerPrefs.GetInt("Level31");
		level32Reached = PlayerPrefs.GetInt("Level32");
		level33Reached = PlayerPrefs.GetInt("Level33");
		level34Reached = PlayerPrefs.GetInt("Level34");
		level35Reached = PlayerPrefs.GetInt("Level35");
	}
	
	void Update ()
	{
		// Example: Level31 holding 31 shows levelThirtyOne; any other value, including 0 for a
		// missing key, leaves it unchanged.
		if (level31Reached == 31)
		{
			levelThirtyOne.SetActive(true);
		}
		
		if (level32Reached == 32)
		{
			levelThirtyTwo.SetActive(true);
		}
		
		if (level33Reached == 33)
		{
			levelThirtyThree.SetActive(true);
		}
		
		if (level34Reached == 34)
		{
			levelThirtyFour.SetActive(true);
		}
		
		if (level35Reached == 35)
		{
			levelThirtyFive.SetActive(true);
		}
	}
}
