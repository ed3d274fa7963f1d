/*
 * Shows its object on start; DestoryObject hides it rather than destroying it.
 */
using UnityEngine;

public class Background: MonoBehaviour {

	void Start () {
		gameObject.SetActive (true);

	
	}
    public void DestoryObject()
    {
        gameObject.SetActive(false);
    }
}
