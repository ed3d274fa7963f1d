/*
 * Shows the stored high score on this object's Text at start. Reset zeros the stored value but
 * leaves the text already shown unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class HighScore : MonoBehaviour {
	public int highScore;
	Text showText;

	void Start ()
	{
		// GetInt gives 0 when no high score has been saved yet.
		highScore = PlayerPrefs.GetInt ("highScore");

		showText = GetComponent <Text>();
		showText.text = "High Score: " + highScore;
	}

	public void Reset ()
	{
		PlayerPrefs.SetInt ("highScore", 0);
	}
}
