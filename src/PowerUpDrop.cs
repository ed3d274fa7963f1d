/*
 * Moves the object down at speed units per second; scaling by deltaTime keeps the fall rate
 * independent of the frame rate.
 */
using UnityEngine;

public class PowerUpDrop : MonoBehaviour {
	public float speed;
	
	void Update () {
		gameObject.transform.Translate (-Vector2.up * speed * Time.deltaTime);
	}
}
