/*
 * Pickup that, on paddle contact, shrinks the paddle by 0.02 in x, lowers the shared width step
 * and takes 50 points. It does none of this if the paddle is already at the narrowest scale or the
 * step is at -3.
 */
using UnityEngine;

public class Narrow : MonoBehaviour {
    //Colid with paddle, makes the paddle narrower, -score, -rightWide
	public AudioClip pickUp;
	public GameObject paddle;

	void Start()
	{
		paddle = GameObject.FindGameObjectWithTag ("Paddle");
	}
	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.gameObject.tag == "Paddle")
        {
			AudioSource.PlayClipAtPoint(pickUp, transform.position);
            // Example: from step 0, three pickups reach -3; a fourth only plays the sound and is
            // destroyed.
            if (paddle.transform.localScale != new Vector3 (0.12f, 0.26f, 1) && Paddle.pickUp > -3)
            {
                paddle.transform.localScale -= new Vector3(0.02f, 0, 0);
                Paddle.pickUp--;
                ShowText.score = ShowText.score - 50;
            }

            Destroy(gameObject);
        }
    }
}
