/*
 * Pauses and resumes on the right mouse button, and goes back to the main menu on Escape or Jump.
 * Pausing saves the time scale, sets it to zero, disables the paddle's Paddle script and shows the
 * pause text. A second press restores the saved scale and undoes both. The menu path first resets
 * the shared ball, fog, lives and brick counters.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour 
{
	public static bool pauseActive = false;
	public GameObject pauseText;
	private float currentTimeScale;
	GameObject paddle;

	void Start()
	{
		paddle = GameObject.FindGameObjectWithTag ("Paddle");
		pauseText.SetActive (false);
	}
	// Update is called once per frame
	void Update () 
	{
		paddle = GameObject.FindGameObjectWithTag ("Paddle");

		if (pauseActive == false) {
						if (Input.GetMouseButtonDown (1)) {
								// pauseActive is already true before this frame ends, so the
								// resume branch can only run on a later click.
								StartCoroutine (Pause ());
						}
				} else if (pauseActive == true) {
			if (Input.GetMouseButtonDown (1)) {
						Time.timeScale = currentTimeScale;
						pauseText.SetActive (false);
						paddle.GetComponent<Paddle> ().enabled = true;
						pauseActive = false; 
				}
		}

		if (pauseActive == false) {
			// Only checked while not paused, so Escape and Jump do nothing during a pause.
			if (Input.GetKeyDown (KeyCode.Escape) || Input.GetButtonDown ("Jump")) {
				paddle.GetComponent<Paddle> ().enabled = true;
				Ball.hasStarted = false;
				Fog.fogEnable = false;
				ShowText.lifes = 5;
				Brick.breakableCount = 0;
				Application.LoadLevel ("Main Menu");
			}
		}
	}

	IEnumerator Pause()
	{
		pauseActive = true;
		currentTimeScale = Time.timeScale;
		Time.timeScale = 0f;
		// Waits one frame before disabling the paddle and showing the text.
		yield return null;
		paddle.GetComponent<Paddle>().enabled = false;
		pauseText.SetActive (true);
	}
}
