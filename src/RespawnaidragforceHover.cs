/*
 * Reorients a hovercraft whose speed, read from WaypointProgressTrackerHovercraft, is at or below
 * resetspeed. Each such frame rotates its forward direction toward ProgressTrack.target, limited
 * to 1.25 radians per second. A red debug ray is drawn along the resulting heading.
 */
using UnityEngine;
using System.Collections;

public class RespawnaidragforceHover : MonoBehaviour {
	public WaypointProgressTrackerHovercraft ProgressTrack;
	public WaypointProgressTrackerHovercraft speedcar;
	public float WaitSeconds;
	public float speed = 1f;
	public float resetspeed = 1f;
	public float waypoint = 1f;
	
	void Start () {
		// ProgressTrack and speedcar end up as the same component, taken from this object.
		ProgressTrack = gameObject.GetComponent<WaypointProgressTrackerHovercraft> ();
		speedcar = gameObject.GetComponent<WaypointProgressTrackerHovercraft> ();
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
		speed = gameObject.GetComponent<WaypointProgressTrackerHovercraft> ().speed;
		
		if (speed <= resetspeed) 
		{
			Vector3 targetDir = ProgressTrack.target.position - transform.position;
			// The turn limit scales with frame time. For example, 0.0333 seconds at 30 frames per
			// second allows about 0.042 radians this frame, and a magnitude delta of 0 leaves the
			// vector length unchanged.
			float step = Time.deltaTime * 1.25f;
			Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0);
			Debug.DrawRay(transform.position, newDir, Color.red);
			transform.rotation = Quaternion.LookRotation(newDir);
		}
		
		else
		{
			speed = gameObject.GetComponent<WaypointProgressTrackerHovercraft> ().speed;
		}
		
	}
}
