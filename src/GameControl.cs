using UnityEngine;

public class GameControl : MonoBehaviour {
	public string code;
	//Give every level a number
	public int levelNumber;

	// Use this for initialization
	void Start () {
		//Set a number when the level is started
		PlayerPrefs.SetInt (code, levelNumber);
	}
}
