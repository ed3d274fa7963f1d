using UnityEngine;

public class Paddle : MonoBehaviour {
    //Change the x-position of the paddle with mouse
    public static int pickUp = 0;
    private float mousePosInBlocks;
    Vector3 paddlePos;
	public GameObject dirLight;
	public static GameObject paddle;

	void Start()
	{
		paddle = GameObject.FindGameObjectWithTag ("Paddle");
	}
    // Update is called once per frame
    public void Update()
	{
		paddle = GameObject.FindGameObjectWithTag ("Paddle");
        // y keeps the current height. x is replaced below by the clamped mouse value.
        paddlePos = new Vector3 (0.5f, transform.position.y, 0);
        // Maps mouse x across the screen width onto 16 world units, so mid-screen gives 8.
        mousePosInBlocks = Input.mousePosition.x / Screen.width*16;

        //If we have normal paddle then clamp it into the main boarder
        if (pickUp == 0)
        {
            // Each width step has its own limits, narrower for a wider paddle, so its edges stay
            // between the walls; a step pinned at +-3 keeps the limits of +-2.
            paddlePos.x = Mathf.Clamp(mousePosInBlocks, 2.2f, 13.9f);
        }
        //change boarder after widening the paddle
        else if (pickUp == 1)
        {
            paddlePos.x = Mathf.Clamp(mousePosInBlocks, 2.3f, 13.8f);
        }
        //again
        else if (pickUp >= 2)
        {
            paddlePos.x = Mathf.Clamp(mousePosInBlocks, 2.5f, 13.6f);
        }
        //change again for narrow mode
        else if (pickUp == -1)
        {
            paddlePos.x = Mathf.Clamp(mousePosInBlocks, 2.1f, 14f);
        }
        //and again
        else if (pickUp <= -2)
        {
            paddlePos.x = Mathf.Clamp(mousePosInBlocks, 2.0f, 14.1f);
        }
        // At either bound, pickUp is pinned and the score moves by 23 on every frame it stays
        // there.
        if (pickUp == -3 || pickUp < -3)
        {
            ShowText.score = ShowText.score - 23;
            pickUp = -3;
        }
        if (pickUp == 3 || pickUp > 3)
        {
            ShowText.score = ShowText.score + 23;
            pickUp = 3;
        }
        //move this transform
        transform.position = paddlePos;
    }

    void OnCollisionEnter2D (Collision2D coll)
    {
        if (coll.gameObject.tag == "Ball")
        {
            // Any ball touching the paddle sets a small negative gravity on the ball referenced by
            // Ball.ball, drifting it upward.
            Ball.ball.GetComponent<Rigidbody2D>().gravityScale = -0.01f;
        }
    }
}
