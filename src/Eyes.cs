/*
 * Blinks this object's renderer using three coroutines started together. Wait hides the renderer
 * and WaitOver shows it, each after waits that add up, so their steps interleave. WaitMoreTime
 * runs both again after 32 seconds, while the first cycle is still going.
 */
using UnityEngine;
using System.Collections;

public class Eyes : MonoBehaviour {

	/// <summary>
	/// Set in Start before any coroutine uses it.
	/// </summary>
	public Renderer rend;

	// Use this for initialization
	void Start () 
	{
		rend = GetComponent<Renderer>();
		StartCoroutine (Wait ());
		StartCoroutine (WaitOver ());
		StartCoroutine (WaitMoreTime ());
	}

	//Calling the eyes again
	IEnumerator WaitMoreTime()
	{
		// At 32 s the first cycle is still running, so from here on the hides and shows of both
		// cycles mix.
		yield return new WaitForSeconds (32);
		StartCoroutine (Wait ());
		StartCoroutine (WaitOver ());
	}

	//Closing the eyes
	IEnumerator Wait()
	{
		// The waits add up, so hides fall at 1, 4, 9, 16, 25 s and so on (the squares), ending at
		// 225 s.
		yield return new WaitForSeconds (1f);
		rend.enabled = false;
		yield return new WaitForSeconds (3f);
		rend.enabled = false;
		yield return new WaitForSeconds (5f);
		rend.enabled = false;
		yield return new WaitForSeconds (7f);
		rend.enabled = false;
		yield return new WaitForSeconds (9f);
		rend.enabled = false;
		yield return new WaitForSeconds (11f);
		rend.enabled = false;
		yield return new WaitForSeconds (13f);
		rend.enabled = false;
		yield return new WaitForSeconds (15f);
		rend.enabled = false;
		yield return new WaitForSeconds (17f);
		rend.enabled = false;
		yield return new WaitForSeconds (19f);
		rend.enabled = false;
		yield return new WaitForSeconds (21f);
		rend.enabled = false;
		yield return new WaitForSeconds (23f);
		rend.enabled = false;
		yield return new WaitForSeconds (25f);
		rend.enabled = false;
		yield return new WaitForSeconds (27f);
		rend.enabled = false;
		yield return new WaitForSeconds (29f);
		rend.enabled = false;
	}

	//Opening the eyes
	IEnumerator WaitOver()
	{
		// Shows fall at 2, 6, 12, 20 s and so on (n times n+1), ending at 240 s, so each show
		// lands between two hides. Hidden spells last 1, 2, 3 s and shown spells last 2, 3, 4 s,
		// each longer than the last.
		yield return new WaitForSeconds (2f);
		rend.enabled = true;
		yield return new WaitForSeconds (4f);
		rend.enabled = true;
		yield return new WaitForSeconds (6f);
		rend.enabled = true;
		yield return new WaitForSeconds (8f);
		rend.enabled = true;
		yield return new WaitForSeconds (10f);
		rend.enabled = true;
		yield return new WaitForSeconds (12f);
		rend.enabled = true;
		yield return new WaitForSeconds (14f);
		rend.enabled = true;
		yield return new WaitForSeconds (16f);
		rend.enabled = true;
		yield return new WaitForSeconds (18f);
		rend.enabled = true;
		yield return new WaitForSeconds (20f);
		rend.enabled = true;
		yield return new WaitForSeconds (22f);
		rend.enabled = true;
		yield return new WaitForSeconds (24f);
		rend.enabled = true;
		yield return new WaitForSeconds (26f);
		rend.enabled = true;
		yield return new WaitForSeconds (28f);
		rend.enabled = true;
		yield return new WaitForSeconds (30f);
		rend.enabled = true;
	}
}
