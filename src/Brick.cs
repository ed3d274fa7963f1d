/*
 * Tracks one brick's hit count and sprite, and keeps a static count of breakable bricks; the brick
 * that brings the count to zero calls Level_Manager. A ball collision normally calls handleBricks.
 * While Fog.fogEnable is set, collisions with the ball are turned off, and the brick reacts when
 * the ball comes within 0.5 units instead. Destroying a brick adds score, may drop a random
 * pickup, and bursts smoke tinted like the brick.
 */
using UnityEngine;

public class Brick : MonoBehaviour {
    public AudioClip hittingOne;
    public AudioClip end;
    public Sprite[] hitSprites;
    public GameObject smokePartical;

    //breakable boxes get destoryed

    public static int breakableCount = 0;
    int timeHits;
    private Level_Manager levelManager;
    private bool isBreakeable;
    int random;
    public GameObject[] pickAbleObj;

	// Use this for initialization
	void Start () {

        random = UnityEngine.Random.Range(0, 10);

        // Only bricks tagged Breakable join the static count; it is raised in Start and lowered on
        // destruction, and as a static it carries across scene loads unless reset to 0.
        isBreakeable = (this.tag == "Breakable");

        if(isBreakeable)
        {
            breakableCount++;
        }

        levelManager = FindObjectOfType<Level_Manager>();
        timeHits = 0;
 
      
	
	}

    public void Update ()
    {
        if (Fog.fogEnable == true)
        {
            Ball.ball = GameObject.FindGameObjectWithTag("Ball");

            // Fog lets the ball pass through; the else branch turns collisions back on so the ball
            // stops ignoring the brick after fog ends.
            Physics2D.IgnoreCollision(Ball.ball.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>());
            
            if (this.gameObject.tag == "Breakable")
            {
                float distance = Vector3.Distance(Ball.ball.transform.position, transform.position);

                if (distance < .5f)
                {
             
                    handleBricks();
                }
            }
            else
            {
                float distance = Vector3.Distance(Ball.ball.transform.position, transform.position);
                
                if (distance < .5f)
                {
              
                    // Unbreakable bricks near the ball during fog are simply removed, with no
                    // score or count change.
                    Destroy(this.gameObject);
                }
            }
        }
        else
        {
            Ball.ball = GameObject.FindGameObjectWithTag("Ball");
            Physics2D.IgnoreCollision(Ball.ball.GetComponent<Collider2D>(), this.gameObject.GetComponent<Collider2D>(), false);
           
        }
    }
  
    

    void OnCollisionEnter2D(Collision2D coll)
    {

        if(coll.gameObject.tag == "Ball" && isBreakeable)
        {
            handleBricks();
        }
    }

    public void handleBricks()
    {
        if (this.gameObject.tag == "Breakable")
        {
            //picable objects

            pickAbleObj[0] = (GameObject)Resources.Load("Widder");
            // Writes indices 0 to 10, so the inspector array needs at least 11 slots; a drop picks
            // uniformly from the whole array.
            pickAbleObj[1] = (GameObject)Resources.Load("ExtraBall");
            pickAbleObj[2] = (GameObject)Resources.Load("Moon");
            pickAbleObj[3] = (GameObject)Resources.Load("Narrow");
            pickAbleObj[4] = (GameObject)Resources.Load("Fog");
            pickAbleObj[5] = (GameObject)Resources.Load("ExtraLife");
            pickAbleObj[6] = (GameObject)Resources.Load("Sun");
            pickAbleObj[7] = (GameObject)Resources.Load("0 hitExtraLine");
            pickAbleObj[8] = (GameObject)Resources.Load("1 hitExtraLine");
            pickAbleObj[9] = (GameObject)Resources.Load("2 hitExtraLine");
            pickAbleObj[10] = (GameObject)Resources.Load("Cross");
            // Range(0, 7) gives 0 to 6, so the random < 2 test drops a pickup 2 times in 7.
            random = UnityEngine.Random.Range(0, 7);

            if (GameObject.FindGameObjectWithTag("Ball"))
            {
                timeHits++;

                // A brick with two hit sprites breaks on the third hit, showing sprite 0 and then
                // sprite 1 on the hits before.
                int maxHits = hitSprites.Length + 1;

                //destory a brick if it is hit a certain amount of time
                if (timeHits >= maxHits)
                {
                    breakableCount--;
                    Destroy(this.gameObject);

                    // Calls levelManager.BrickDestoryed once this brick brings the breakable count
                    // to zero or below.
                    if (breakableCount <= 0)
                    {
                        levelManager.BrickDestoryed();
                    }
                    if (random < 2)
                    {
                        Instantiate(pickAbleObj[UnityEngine.Random.Range(0, pickAbleObj.Length)], new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y), Quaternion.identity);//pick up, how often
                        random = UnityEngine.Random.Range(0, 7);
                    }

                    ShowText.score += 34;

                    GameObject smokeBurst = (GameObject)Instantiate(this.smokePartical, this.gameObject.transform.position, Quaternion.identity);
                    smokeBurst.GetComponent<ParticleSystem>().startColor = this.gameObject.GetComponent<SpriteRenderer>().color;
                    //changes to the color of the brick the particles it makes
                    AudioSource.PlayClipAtPoint(end, transform.position);
                }
                else
                {
                    AudioSource.PlayClipAtPoint(hittingOne, transform.position);
                    //gives the brick multiple colors when it is hit
                    ShowText.score += 11;

                    LoadSprites();
                }
            }

        }

    }

    void LoadSprites()
    {
        // Hit n shows sprite n - 1; this is only reached while timeHits is at most
        // hitSprites.Length, so the index stays in range.
        int spriteIndex = timeHits - 1;

        if(hitSprites[spriteIndex])
        {
            GetComponent<SpriteRenderer>().sprite = hitSprites[spriteIndex];
        }

        // Under fog this calls handleBricks again, which counts another hit and repeats until the
        // brick breaks, so a fog touch destroys a breakable brick outright.
        if (Fog.fogEnable == true)
        {
            handleBricks();
        }

    }
}
