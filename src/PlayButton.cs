/*
 * Shrinks the playButton and cubez textures on small screens, using the same size thresholds as
 * Levels, and opens LevelSelection when the first touch ends over playButton.
 */
using UnityEngine;

public class PlayButton : MonoBehaviour {
	
	public GUITexture playButton;
	public GUITexture cubez;
	
	// Use this for initialization
	void Start () 
	{
		if (Screen.width < 480 && Screen.height < 800)
		{
			playButton.transform.localScale -= new Vector3(0.6f,0.2f,0);
			cubez.transform.localScale -= new Vector3(1.2f,0.4f,0);
		}
		else if (Screen.width < 600 && Screen.height < 1024)
		{
			playButton.transform.localScale -= new Vector3(0.2f,0.05f,0);
			cubez.transform.localScale -= new Vector3(0.4f,0.1f,0);
		}	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.touchCount > 0)
		{
			if (playButton.HitTest(Input.GetTouch(0).position))
			{
				// Acting on release means a touch that starts elsewhere but ends on the button
				// also counts.
				if (Input.GetTouch(0).phase == TouchPhase.Ended)
				{
					Application.LoadLevel("LevelSelection");
				}
			}
		}
	}
}
