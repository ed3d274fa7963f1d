using UnityEngine;

public class DeletePrefs : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{	
		// Every saved key is wiped each time this starts, including the high score and all level
		// unlock values.
		PlayerPrefs.DeleteAll();

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
