/*
 * Pickup that hurts the player when the paddle catches it. With one ball, it costs a life and
 * resets the ball, paddle size, light colour, pickups and fog, as losing the last ball does; with
 * more balls, it removes one.
 */
using UnityEngine;

public class Cross : MonoBehaviour {
    public AudioClip pickUp;
    public GameObject dirLight;
	// Use this for initialization
	void Start () {
        dirLight = GameObject.FindGameObjectWithTag("Light");
	}
	
	// Update is called once per frame
	void Update () {
        dirLight = GameObject.FindGameObjectWithTag("Light");
	}

    void OnTriggerEnter2D(Collider2D coll)
    {
        //when the paddle picks it up
        if (coll.gameObject.tag == "Paddle")
        {
            AudioSource.PlayClipAtPoint(pickUp, transform.position);

            Destroy(this.gameObject);
            if (Ball.ballCount == 1)
            {
                Ball.hasStarted = false;
                Paddle.paddle.transform.localScale = new Vector3(.16f, .26f, 1);
                dirLight.GetComponent<Light>().color = new Vector4(1, 1, 1, 1);
                Paddle.pickUp = 0;
                Fog.fogEnable = false;
                ShowText.lifes--;
                
                
            }
            else if (Ball.ballCount > 1)
            {
                Ball.ballCount--;
                // Removes the object last stored in Ball.ball, which is whichever ball was found
                // by tag most recently.
                Destroy(Ball.ball);
            }
        }
    }
}
