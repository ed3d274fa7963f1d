using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;

public class ShowAd : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// The second argument turns on test mode.
		Advertisement.Initialize ("YOUR_GAME_ID", true); 
		StartCoroutine (showAdWhenReady());
	}

	IEnumerator showAdWhenReady()
	{
		// Polls once per frame until an ad is ready, then shows a single ad.
		while (!Advertisement.IsReady ())
			yield return null; 
		Advertisement.Show ();
	}

	// Update is called once per frame
	void Update () {
	
	}
}
