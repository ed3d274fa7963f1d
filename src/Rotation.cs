using UnityEngine;

public class Rotation : MonoBehaviour {
	
	//On screen rotating
	public int multiplay;
	
	// Update is called once per frame
	void Update () {
		// Spins about the x axis at multiplay degrees per second.
		transform.Rotate(Vector3.right * Time.deltaTime * multiplay);
	}
}
