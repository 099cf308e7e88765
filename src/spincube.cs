using UnityEngine;

public class spincube : MonoBehaviour
{
	// Rotation speed in degrees
	public float turnSpeed = -100f;
    
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Rotate this object about the object's y axis by the amount it would move
		// turning at turnSpeed degrees per second. Time.deltaTime is used to
		// make the movement frame rate independent.
		transform.Rotate (Vector3.up, turnSpeed * Time.deltaTime);   
	}
}
