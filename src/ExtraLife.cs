/*
 * Pickup that plays its sound, adds one life to the shared counter and destroys itself on paddle
 * contact.
 */
using UnityEngine;

public class ExtraLife : MonoBehaviour {
	public AudioClip pickUp;
	
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Paddle") {
			AudioSource.PlayClipAtPoint (pickUp, transform.position);
			ShowText.lifes += 1;
			Destroy (gameObject);
		}
	}
}
