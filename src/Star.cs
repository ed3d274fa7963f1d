/*
 * Pickup that plays its sound, adds 92 points to the shared score and destroys itself on paddle
 * contact.
 */
using UnityEngine;

public class Star : MonoBehaviour {
    //picking star up, +score
	public AudioClip pickUp;
	
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Paddle") {
			AudioSource.PlayClipAtPoint(pickUp, transform.position);
			ShowText.score += 92 ;
			Destroy (gameObject);
		}
	}
}
