/*
 * Completes level ten when every cube's Accelerometer reports that it is inside the trigger of its
 * own colour, then returns to LevelSelection. Escape returns without recording anything.
 */
using UnityEngine;

public class LevelTen : MonoBehaviour {
	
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
			PlayerPrefs.SetInt ("Level10",1);
			// Save writes the flag to disk before the scene changes.
			PlayerPrefs.Save();
			Application.LoadLevel("LevelSelection");
		}
		
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel("LevelSelection");
		}
	}
}
