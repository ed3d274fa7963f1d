/*
 * Replaces the main camera's projection with an orthographic one that is 2·size·aspect wide and
 * 2·size tall. With the defaults that is about 13.33 by 10 units.
 */
using UnityEngine;

public class ScreenAdjust : MonoBehaviour {
	public float orthographicSize = 5f;
	public float aspect = 1.33333f;

	void Start () {
		//Used to adjust the screen-boarders
		//Project selfmade
		Camera.main.projectionMatrix = Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, camera.nearClipPlane, camera.farClipPlane);
	}
}
