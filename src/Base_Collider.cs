/*
 * Acts at the bottom of the field. A ball that falls in is removed if other balls remain. The last
 * ball costs a life and resets paddle size, pickups, light colour and fog, after which Ball snaps
 * back to the paddle. Falling pickups that reach it are destroyed.
 */
using UnityEngine;

public class Base_Collider : MonoBehaviour {
    public GameObject dirLight;
	void Start () {
        dirLight = GameObject.FindGameObjectWithTag("Light");
	}
	
	// Update is called once per frame
	void Update () {
        dirLight = GameObject.FindGameObjectWithTag("Light");
	}

    void OnTriggerEnter2D(Collider2D trigger)
    {

     //when the ball hits the Bootom GameObject
        if (trigger.gameObject.tag == "Ball")
        {
            if (Ball.ballCount > 1)
            {
                Destroy(trigger.gameObject);
                Ball.ballCount--;
            }
            else if (Ball.ballCount == 1)
            {
                // The last ball is not destroyed; clearing hasStarted makes Ball park it on the
                // paddle again.
                Ball.hasStarted = false;
                ShowText.lifes--;
                Paddle.pickUp = 0;
                Paddle.paddle.transform.localScale = new Vector3(.16f, .26f, 1);
                dirLight.GetComponent<Light>().color = new Vector4(1, 1, 1, 1);
                Fog.fogEnable = false;
            }
        }

        if (trigger.gameObject.tag == "ExtraBall" || trigger.gameObject.tag == "Narrow" || trigger.gameObject.tag == "Widder"
            || trigger.gameObject.tag == "Star" || trigger.gameObject.tag == "ExtraLife" || trigger.gameObject.tag == "Fog" 
            || trigger.gameObject.tag == "Pepper" || trigger.gameObject.tag == "0 hitExtraLine" || trigger.gameObject.tag == "1 hitExtraLine"
            || trigger.gameObject.tag == "2 hitExtraLine" || trigger.gameObject.tag == "Sun" )
        {
            Destroy(trigger.gameObject);
        }

        

    }
}
