/*
 * Completes level five when every cube's Accelerometer reports that it is inside the trigger of
 * its own colour, then returns to LevelSelection. Escape returns without recording anything.
 */
using UnityEngine;

public class LevelFive : MonoBehaviour {
	
	public GameObject RedCube;
	public GameObject BlueCube;
	public GameObject GreenCube;
	public GameObject YellowCube;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (RedCube.GetComponent<Accelerometer>().RedOver &&
			BlueCube.GetComponent<Accelerometer>().BlueOver &&
			GreenCube.GetComponent<Accelerometer>().GreenOver &&
			YellowCube.GetComponent<Accelerometer>().YellowOver)
		{
			// Levels checks this key to unlock level six.
			PlayerPrefs.SetInt ("Level5",1);
			PlayerPrefs.Save();
			Application.LoadLevel("LevelSelection");
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("LevelSelection");
		}
	}
}
