/*
 * Keeps all four cubes frozen while this how-to-play object exists. The first touch that begins
 * destroys the object and lets the cubes move again.
 */
using UnityEngine;

public class HowToPlay : MonoBehaviour {
	
	public GameObject RedCube;
	public GameObject BlueCube;
	public GameObject GreenCube;
	public GameObject YellowCube;
	
	// Use this for initialization
	void Start () 
	{
		RedCube.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		BlueCube.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		GreenCube.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
		YellowCube.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if (Input.touchCount > 0)
		{
			if (Input.GetTouch(0).phase == TouchPhase.Began)
			{
				// Destroy only takes effect at the end of the frame, so the unfreezing lines below
				// still run.
				Destroy(this.gameObject);
				RedCube.rigidbody.constraints = RigidbodyConstraints.None;
				BlueCube.rigidbody.constraints = RigidbodyConstraints.None;
				GreenCube.rigidbody.constraints = RigidbodyConstraints.None;
				YellowCube.rigidbody.constraints = RigidbodyConstraints.None;
			}
		}
	}
}
