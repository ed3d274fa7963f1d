/*
 * Controls a ball. Before launch it rides on the paddle, and releasing the mouse button starts it.
 * After launch, wall hits nudge its sideways speed and gravity, and paddle hits play a sound. The
 * static fields are shared with bricks, pickups and the bottom collider, which clear hasStarted to
 * make the ball return to the paddle. The material follows Fog.fogEnable every frame.
 */
using UnityEngine;

public class Ball : MonoBehaviour {

    public Material mainColor;
    public Material changeColor;
    public AudioClip collideSound;
    public static bool hasStarted = false;
    public static int ballCount = 1;
    public static GameObject ball;
    public static Vector2 ballPosition;
	void Start () {

        ball = GameObject.FindGameObjectWithTag("Ball");

        this.GetComponent<Renderer>().material = mainColor;
	
	}
	
	// Update is called once per frame
	void Update () {

        // Refetched each frame because balls are destroyed and added; with several balls this
        // finds one of them, and the next line makes this ball ignore collisions with it.
        ball = GameObject.FindGameObjectWithTag("Ball");

        Physics2D.IgnoreCollision(ball.gameObject.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());

	
            
        if (!hasStarted)
        {
            // Keeps the unlaunched ball 0.5 to the right of and 0.27 above the paddle position.
            transform.position = new Vector2(Paddle.paddle.transform.position.x + .5f, Paddle.paddle.transform.position.y + .27f); //paddleWidth / 2

            if (Input.GetMouseButtonUp(0))
            {

                Jump();

            }
        }

        if (Fog.fogEnable == true)
        {
            this.GetComponent<Renderer>().material = changeColor;
        }
        else if (Fog.fogEnable == false)
        {
            this.GetComponent<Renderer>().material = mainColor;
        }
	}
    public void Jump()
    {
        //this script get called when you have extra balls

        hasStarted = true;

       ball = GameObject.FindGameObjectWithTag("Ball");
        // Launches whichever object has the Ball tag, which need not be this one, up and to the
        // right.
        ball.GetComponent<Rigidbody2D>().velocity = new Vector2(1.5f, 5.0f);
        
    }

    void OnCollisionEnter2D(Collision2D coll)
    {

        //bounce code

        Vector2 left = new Vector2(0.14f, 0);
        Vector2 right = new Vector2(-0.14f, 0);

        if (hasStarted)
        {
            // Each side wall adds 0.14 towards the middle, so a left-wall hit turns an x velocity
            // of -1.5 into -1.36; a small gravity scale is set as well.
            if (coll.gameObject.tag == "WallLeft" || coll.gameObject.tag == "WallLeftCorner")
            {
                this.GetComponent<Rigidbody2D>().velocity += left;
                this.GetComponent<Rigidbody2D>().gravityScale = .003f;
            }
            else if (coll.gameObject.tag == "WallRight" || coll.gameObject.tag == "WallRightCorner")
            {
                this.GetComponent<Rigidbody2D>().velocity += right;
                this.GetComponent<Rigidbody2D>().gravityScale = .003f;
            }
            else if (coll.gameObject.tag == "WallTopRight" || coll.gameObject.tag == "WallTopLeft")
            {
                this.GetComponent<Rigidbody2D>().velocity += left;
                this.GetComponent<Rigidbody2D>().gravityScale = .01f;
            }


        }

        if (coll.gameObject.tag == "Paddle" && hasStarted)//this plays a pitch sound every time the ball hits the paddle
        {

            AudioSource.PlayClipAtPoint(collideSound,this.transform.position);
        }

    }

        




    
}
