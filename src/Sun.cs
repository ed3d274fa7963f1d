/*
 * Pickup that, on paddle contact, turns the light tagged Light white, adds 11 points and destroys
 * itself, reversing the black set by Pepper.
 */
using UnityEngine;

public class Sun : MonoBehaviour {
	public AudioClip pickUp;
	public GameObject dirLight;
	
	//Find the Directional Light in Unity
	void Start () {
		 dirLight = GameObject.FindGameObjectWithTag ("Light");
	}
	void Update ()
	{
		 dirLight = GameObject.FindGameObjectWithTag ("Light");
	}
	
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Paddle")
		{
			// Looked up again at the moment of contact, so the current light is used even if
			// Update has not run since.
			dirLight = GameObject.FindGameObjectWithTag ("Light");

			AudioSource.PlayClipAtPoint(pickUp, transform.position);
			dirLight.GetComponent<Light>().color = new Vector4(1, 1, 1, 1);
			ShowText.score += 11;
			Destroy (gameObject);
		}
	}
}
