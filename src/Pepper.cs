/*
 * Pickup that, on paddle contact, turns the light tagged Light black, takes 32 points and destroys
 * itself. The light reference is looked up again every frame.
 */
using UnityEngine;

public class Pepper : MonoBehaviour {
	public AudioClip pickUp;
	public GameObject dirLight;
	//Find the Directional Light in Unity
	void Start () {
		 dirLight = GameObject.FindGameObjectWithTag ("Light");
	}
	void Update () {
		 dirLight = GameObject.FindGameObjectWithTag ("Light");
	}
		
		void OnTriggerEnter2D(Collider2D coll)
		{
			if (coll.gameObject.tag == "Paddle")
			{
				AudioSource.PlayClipAtPoint(pickUp, transform.position);
				// The Vector4 converts to an opaque black Color.
				dirLight.GetComponent<Light>().color = new Vector4(0, 0, 0, 1);
				ShowText.score -= 32;
				Destroy (gameObject);
			}
		}
	}
