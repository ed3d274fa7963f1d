/*
 * Pickup that sets the shared fog flag on paddle contact; Level_Manager and MainMenu clear the
 * flag again.
 */
using UnityEngine;

public class Fog : MonoBehaviour {
	public AudioClip pickUp;
	public static bool fogEnable;

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Paddle") {
			AudioSource.PlayClipAtPoint(pickUp, transform.position);
			fogEnable = true;
			Destroy (gameObject);
		}
	}
}
