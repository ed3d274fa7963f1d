/*
 * Pickup that, on paddle contact, spawns another ball at the current ball's position while fewer
 * than three balls exist, then destroys itself.
 */
using UnityEngine;

public class ExtraBall : MonoBehaviour {
	public AudioClip pickUp;

	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Paddle") {
			// At three or more balls the pickup is still destroyed below, but no ball spawns.
			if (Ball.ballCount < 3) {
				AudioSource.PlayClipAtPoint (pickUp, transform.position);

				GameObject clone = (GameObject) Instantiate(Resources.Load("Ball"), new Vector2(Ball.ball.transform.position.x, Ball.ball.transform.position.y), Quaternion.identity);
				clone.GetComponent<Rigidbody2D> ().velocity = new Vector2 (2, 5);

				Ball.ballCount += 1;
			}
			Destroy (gameObject);
		}
	}
}
