/*
 * Pickup that, on paddle contact, widens the paddle by 0.02 in x, raises the shared width step and
 * adds 50 points. It does none of this if the paddle is at the widest scale or the step is at 3.
 */
using UnityEngine;

public class Wide : MonoBehaviour {
    //Paddle wider, +score, -rightNarrow
	public AudioClip pickup;
	GameObject paddle;

	void Start()
	{
		paddle = GameObject.FindGameObjectWithTag ("Paddle");
	}

	void OnTriggerEnter2D (Collider2D coll)
	{
		if (coll.gameObject.tag == "Paddle")
        {
			AudioSource.PlayClipAtPoint(pickup, transform.position);
            // Paddle.Update picks its travel limits from this step, so the step has to change
            // together with the width.
            if (paddle.transform.localScale != new Vector3 (0.2f, 0.26f, 1) && Paddle.pickUp < 3)
            {
                paddle.transform.localScale += new Vector3(0.02f, 0, 0);
                Paddle.pickUp++;
                ShowText.score += 50;
            }

            Destroy(gameObject);
        }
    }
}
