/*
 * Steers a slowed car back toward its waypoint target, using WaypointProgressTrackerBanger.
 * Whenever its speed is at or below resetspeed, the car's facing turns toward ProgressTrack.target
 * by at most 1.25 radians per second of frame time. A red debug ray is drawn along the new
 * direction.
 */
using UnityEngine;
using System.Collections;

public class RespawnaidragforceBanger : MonoBehaviour {
	public WaypointProgressTrackerBanger ProgressTrack;
	public WaypointProgressTrackerBanger speedcar;
	public float WaitSeconds;
	public float speed = 1f;
	public float resetspeed = 1f;
	public float waypoint = 1f;
	
	void Start () {
		// ProgressTrack and speedcar both hold this object's single tracker component.
		ProgressTrack = gameObject.GetComponent<WaypointProgressTrackerBanger> ();
		speedcar = gameObject.GetComponent<WaypointProgressTrackerBanger> ();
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
		speed = gameObject.GetComponent<WaypointProgressTrackerBanger> ().speed;
		
		if (speed <= resetspeed) 
		{
			Vector3 targetDir = ProgressTrack.target.position - transform.position;
			// The step is an angle in radians. For example, a 0.02 second frame allows a 0.025
			// radian turn, so large misalignments take several seconds to correct.
			float step = Time.deltaTime * 1.25f;
			Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0);
			Debug.DrawRay(transform.position, newDir, Color.red);
			transform.rotation = Quaternion.LookRotation(newDir);
		}
		
		else
		{
			speed = gameObject.GetComponent<WaypointProgressTrackerBanger> ().speed;
		}
	}
}
