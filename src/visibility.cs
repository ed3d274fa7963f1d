/*
 * Enables this object's renderer 100 seconds after the scene starts; nothing here disables it.
 */
using UnityEngine;
using System.Collections;

public class visibility : MonoBehaviour {

	Renderer rend;

	// Use this for initialization
	void Start () {
		StartCoroutine (waitforTime ());
	}

	IEnumerator waitforTime()
	{
		rend = GetComponent<Renderer>();
		yield return new WaitForSeconds (100);
		rend.enabled = true;

	}

}
