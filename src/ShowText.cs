/*
 * Writes lives, score and high score into this object's Text every frame, using static counters
 * that the pickups change. Going below zero lives loads the Lose scene and resets score and lives;
 * a score above the high score is saved at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShowText : MonoBehaviour 
{
	public static int highScore;
	public static int lifes = 5;
	Text showText;
	public static int score;
	public GameObject music;
	
	void Start ()
	{
		music = GameObject.FindGameObjectWithTag ("music");

		highScore = PlayerPrefs.GetInt ("highScore");
		showText = GetComponent <Text>();
	}
	
	void Update ()
	{
		showText.text = "Lifes: " + lifes + "    Score: " + score + "    High Score: " +highScore;

		// The check is below zero, so the game goes on at zero lives.
		if (lifes < 0) {
			music.SetActive(false);
			Application.LoadLevel ("Lose");
			score = 0;
			lifes = 5;
		}
		//High score count
		if (score > highScore) {
			highScore = score;
			PlayerPrefs.SetInt ("highScore", highScore);
		}
		
	}
}
