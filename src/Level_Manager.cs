using UnityEngine;

public class Level_Manager : MonoBehaviour 
{
	/// <summary>
	/// Toggled by BackgroundSound. cameraFocus pauses all audio while this is true.
	/// </summary>
	public static bool bckSnd;

    void Start()
	{	
		//Auto Rotate
		Screen.autorotateToPortrait = true;
		Screen.autorotateToPortraitUpsideDown = true;
		Screen.orientation = ScreenOrientation.AutoRotation;
	}

	public void BrickDestoryed()
	{
		//Turn fog off
		Fog.fogEnable = false;
		LoadnextLevel ();
	}
	public void BackgroundSound()
	{
		bckSnd = !bckSnd;
	}
	public void LoadLevel(string name)
	{
		// These counters are static and survive scene loads, so they are reset before loading.
		Brick.breakableCount = 0;
		ShowText.lifes = 5;
		Application.LoadLevel (name);
	}
	//If you want to destroy specific layer, just instantiate a prefab with collider
	//and put it on the layer. After destorying a brick out of the new layer count brick breakable +1
	public void LoadnextLevel()
	{
		//Make the ball invis
		Ball.hasStarted = false;

		// Loads the next scene by build index, so the level order depends on the build settings
		// order.
		Application.LoadLevel (Application.loadedLevel + 1);
	}
	//Open this app in the PlayStore
	public void Rate()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dalvaren.breakerultimate");
	}
	//Open the pro version in the PlayStore
	public void Pro()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.dalvaren.brickbreakerpro");
	}
	//Start a random scene
	public void RandomChoose()
	{
		//Pick a Random Level 
		int s = Random.Range (10, 44);

		//Make the brick countable
		Brick.breakableCount = 0;

		//Load the random level
		Application.LoadLevel (s);
	}
	public void ExtraLifes()
	{
		//Get up to 4 extra lifes
		int e = Random.Range(1, 5);
		ShowText.lifes += e;
	}
}
