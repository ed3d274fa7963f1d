using UnityEngine;

public class ExtraLine : MonoBehaviour {
	public AudioClip pickUp;
	public string lineName;
		
	void OnTriggerEnter2D(Collider2D coll)
	{
		if (coll.gameObject.tag == "Paddle") {
			AudioSource.PlayClipAtPoint(pickUp, transform.position);

			// Spawns the Resources prefab named by lineName at a fixed position.
			Instantiate(Resources.Load(lineName), new Vector2 (1.64f, 0), Quaternion.identity);

			Destroy (gameObject);
			
			//if its a kackanpot, count it, because it wont be destroyed
			if (tag == "Breakable") {
				// This tag is the pickup's own tag. It can still be read after Destroy because
				// Unity removes the object only at the end of the frame.
				Brick.breakableCount +=1;
			}
		}
	}
}
