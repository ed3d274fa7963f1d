/*
 * Sets the same custom orthographic projection as ScreenAdjust at start. Each frame it pauses all
 * audio while the background sound toggle or the pause flag is set, and resumes it otherwise.
 */
using UnityEngine;

public class cameraFocus : MonoBehaviour {
	public float orthographicSize = 5f;
	public float aspect = 1.33333f;

	void Start () {
		//Used to adjust the screen-boarders
		//Project selfmade
		Camera.main.projectionMatrix = Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, camera.nearClipPlane, camera.farClipPlane);
	}

	void Update () {
		 if (Level_Manager.bckSnd || MainMenu.pauseActive) 
		{
			AudioListener.pause = true;
		} else if (!Level_Manager.bckSnd || !MainMenu.pauseActive) {
			AudioListener.pause = false;
		}
	}
}
