/*
 * Brick for the mode whose lose scene is InfiniteLose. Hits are counted and shown with sprites as
 * in Brick, but no breakable total or level manager is kept. Each frame it measures its distance
 * to the paddle and to the bottom collider, and loads that scene when either is under one unit.
 * Destruction scores 34, a lesser hit 11, and may drop one of the pickups in pickAbleObj.
 */
using UnityEngine;
using System;
using UnityEngine.Cloud;
using UnityEngine.Cloud.Analytics;


public class BrickInfinite : MonoBehaviour
{
    public AudioClip hittingOne;
    public AudioClip end;
    public Sprite[] hitSprites;
    public GameObject smokePartical;
    public static int breakableCount = 0;
    int timeHits;
    private bool isBreakeable;
    int random;
    public GameObject[] pickAbleObj;

    private GameObject baseCollider; 

    // Use this for initialization
    void Start()
    {

        // Needs an object tagged Base_Collider in the scene, because Update reads its position
        // every frame.
        baseCollider = GameObject.FindGameObjectWithTag("Base_Collider");
        timeHits = 0;

    }

    public void Update()
    {
        
        //distance between the paddle and the brick
        float paddleDistance = Vector3.Distance(Paddle.paddle.transform.position, transform.position);

        //distance between the bottom collider and the brick
        float baseColliderDistance = Vector3.Distance(baseCollider.transform.position, transform.position);

        
        // Either distance below 1 unit ends the run; hasStarted is cleared so the ball begins on
        // the paddle next time.
        if (paddleDistance < 1f || baseColliderDistance < 1.0f)
        {
            Application.LoadLevel("InfiniteLose");

            Ball.hasStarted = false;
        }

    }

    void OnCollisionEnter2D(Collision2D coll)
    {
        //when the ball hits something
        if(coll.gameObject.tag == "Ball" && this.gameObject.tag == "Breakable")
        {
            HandleBricks();
        }
    }

    public void HandleBricks()
    {

        //destroy bricks
        if (this.gameObject.tag == "Breakable")
        {

            // Writes indices 0 to 6, so the array needs at least 7 slots; a drop may pick any
            // slot, including extra ones set in the inspector.
            pickAbleObj[0] = (GameObject)Resources.Load("Widder");
            pickAbleObj[1] = (GameObject)Resources.Load("Star");
            pickAbleObj[2] = (GameObject)Resources.Load("ExtraBall");
            pickAbleObj[3] = (GameObject)Resources.Load("Moon");
            pickAbleObj[4] = (GameObject)Resources.Load("Narrow");
            pickAbleObj[5] = (GameObject)Resources.Load("Sun");
            pickAbleObj[6] = (GameObject)Resources.Load("Cross");
            // Gives 0 to 6, so a destroyed brick drops a pickup when random is 0 or 1, 2 times in
            // 7.
            random = UnityEngine.Random.Range(0, 7);

            if (GameObject.FindGameObjectWithTag("Ball"))
            {
                timeHits++;

                // The number of hits to break is one more than the sprite count, so one sprite
                // means two hits.
                int maxHits = hitSprites.Length + 1;

                //destory bricks when hit a certian amount of times
                if (timeHits >= maxHits)
                {
                    Destroy(this.gameObject);
                    
                    if (random < 2)
                    {
                        Instantiate(pickAbleObj[UnityEngine.Random.Range(0, pickAbleObj.Length)], new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y), Quaternion.identity);//pick up, how often
                        random = UnityEngine.Random.Range(0, 7);
                    }

                    ShowText.score += 34;

                    GameObject smokeBurst = (GameObject)Instantiate(this.smokePartical, this.gameObject.transform.position, Quaternion.identity);
                    smokeBurst.GetComponent<ParticleSystem>().startColor = this.gameObject.GetComponent<SpriteRenderer>().color;
                    AudioSource.PlayClipAtPoint(end, transform.position);
                }
                else
                {
                    AudioSource.PlayClipAtPoint(hittingOne, transform.position);

                    ShowText.score += 11;
                    //makes the brick more than one color as it gets hit
                    LoadSprites();
                }
            }

        }

    }

    void LoadSprites()
    {
        // Called only while timeHits is at most hitSprites.Length, so index timeHits - 1 is valid;
        // unlike Brick, it never re-enters HandleBricks under fog.
        int spriteIndex = timeHits - 1;

        if (hitSprites[spriteIndex])
        {
            GetComponent<SpriteRenderer>().sprite = hitSprites[spriteIndex];
        }


       

    }
}
