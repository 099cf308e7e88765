/*
 * Steers a slow car back toward its waypoint target. Each frame the speed is read from
 * WaypointProgressTracker. At or below resetspeed, the car's forward direction turns toward
 * ProgressTrack.target by up to 1.25 radians per second, and a red debug ray shows the new
 * direction.
 */
using UnityEngine;
using System.Collections;

public class Respawnaidragforce : MonoBehaviour {
	public WaypointProgressTracker ProgressTrack;
	public WaypointProgressTracker speedcar;
	public float WaitSeconds;
	public float speed = 1f;
	public float resetspeed = 1f;
	public float waypoint = 1f;

	void Start () {
		// Both fields refer to the same component on this object.
		ProgressTrack = gameObject.GetComponent<WaypointProgressTracker> ();
		speedcar = gameObject.GetComponent<WaypointProgressTracker> ();
	}

	IEnumerator WaitStay(){
		yield return new WaitForSeconds(WaitSeconds);
		Vector3 targetDir = ProgressTrack.target.position - transform.position;
		float step = Time.deltaTime * 1.25f;
		Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0);
		Debug.DrawRay(transform.position, newDir, Color.red);
		transform.rotation = Quaternion.LookRotation(newDir);
	}
	
	void Update () {
		speed = gameObject.GetComponent<WaypointProgressTracker> ().speed;
		
		if (speed <= resetspeed) 
		{
			Vector3 targetDir = ProgressTrack.target.position - transform.position;
			// At 60 frames per second, deltaTime is about 0.0167, giving a step of about 0.021
			// radians per frame. A magnitude delta of 0 keeps the vector's length unchanged.
			float step = Time.deltaTime * 1.25f;
			Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0);
			Debug.DrawRay(transform.position, newDir, Color.red);
			transform.rotation = Quaternion.LookRotation(newDir);
		}

		else
		{
			speed = gameObject.GetComponent<WaypointProgressTracker> ().speed;
		}

	}
}
