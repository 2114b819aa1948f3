/*
 * Rolls this cube by tilting the device and records which colour-tagged trigger zones it overlaps.
 * Each flag stays true while the cube is inside a trigger of that colour and turns false when it
 * leaves, so level scripts can read the flags every frame.
 */
using UnityEngine;

public class Accelerometer : MonoBehaviour {
	
	public bool RedOver;
	public bool BlueOver;
	public bool GreenOver;
	public bool YellowOver;
	private Vector3 force = Vector3.zero;
	private float speed = 500f;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	void FixedUpdate() 
	{
		force.x = Input.acceleration.x;
		// The device's y tilt drives world z, so the cube moves across the ground plane, and
		// force.y stays zero.
		force.z = Input.acceleration.y;
		rigidbody.AddForce(force*Time.deltaTime*speed);
	}
	
	void OnTriggerStay(Collider other)
	{
		if (other.gameObject.CompareTag("Red"))
		{
			RedOver = true;
		}
		if (other.gameObject.CompareTag("Blue"))
		{
			BlueOver = true;
		}
		if (other.gameObject.CompareTag("Green"))
		{
			GreenOver = true;
		}
		if (other.gameObject.CompareTag("Yellow"))
		{
			YellowOver = true;
		}
	}
	
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.CompareTag("Red"))
		{
			RedOver = false;
		}
		if (other.gameObject.CompareTag("Blue"))
		{
			BlueOver = false;
		}
		if (other.gameObject.CompareTag("Green"))
		{
			GreenOver = false;
		}
		if (other.gameObject.CompareTag("Yellow"))
		{
			YellowOver = false;
		}
	}
}
