using UnityEngine;

public class MainMenu : MonoBehaviour {
	 
	// Use this for initialization
	void Start () 
	{
		// Keeps the screen awake, since tilt play involves no touches that would reset the sleep
		// timer.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The scene-name check limits quitting to the main menu scene, in case this object is
		// present elsewhere.
		if (Input.GetKeyDown (KeyCode.Escape) && Application.loadedLevelName == "MainMenu" )
		{
			Application.Quit();
		}
	}
}
