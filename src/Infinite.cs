/*
 * Moves this object down a fixed step every frame and activates five assigned portions on timers
 * all started in Start. Each wait counts from the start of the scene, so the portions appear at
 * 120, 240, 360, 480 and 620 seconds.
 */
using UnityEngine;
using System.Collections;

public class Infinite : MonoBehaviour {
	public GameObject portion2, portion3, portion4, portion5, portion6;

	// Use this for initialization
	void Start () {
		StartCoroutine (PortionMethode2 ());
		StartCoroutine (PortionMethode3 ());
		StartCoroutine (PortionMethode4 ());
		StartCoroutine (PortionMethode5 ());
		StartCoroutine (PortionMethode6 ());
	}
	
	// Update is called once per frame
	void Update () {
		// The step is per frame and not scaled by deltaTime, so the scroll speed follows the frame
		// rate.
		transform.Translate (new Vector2 (0, -0.0003f));
	}

	IEnumerator PortionMethode2()
	{
		yield return new WaitForSeconds (120);
		portion2.SetActive(true);

	}
	IEnumerator PortionMethode3()
	{
		yield return new WaitForSeconds (240);
		portion3.SetActive(true);

	}
	IEnumerator PortionMethode4()
	{
		yield return new WaitForSeconds (360);
		portion4.SetActive(true);

	}
	IEnumerator PortionMethode5()
	{
		yield return new WaitForSeconds (480);
		portion5.SetActive(true);

	}
	IEnumerator PortionMethode6()
	{
		yield return new WaitForSeconds (620);
		portion6.SetActive(true);

	}
}
