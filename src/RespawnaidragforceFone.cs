/*
 * Turns a car that has slowed to resetspeed or below toward the target of its
 * WaypointProgressTrackerFone. The speed is read from that tracker every frame. The turn is
 * limited to 1.25 radians per second, and a red debug ray shows the chosen direction.
 */
using UnityEngine;
using System.Collections;

public class RespawnaidragforceFone : MonoBehaviour {
	public WaypointProgressTrackerFone ProgressTrack;
	public WaypointProgressTrackerFone speedcar;
	public float WaitSeconds;
	public float speed = 1f;
	public float resetspeed = 1f;
	public float waypoint = 1f;

	void Start () {
		// Both references point to the tracker on this same object, so they share one state.
		ProgressTrack = gameObject.GetComponent<WaypointProgressTrackerFone> ();
		speedcar = gameObject.GetComponent<WaypointProgressTrackerFone> ();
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
		speed = gameObject.GetComponent<WaypointProgressTrackerFone> ().speed;
		
		if (speed <= resetspeed) 
		{
			Vector3 targetDir = ProgressTrack.target.position - transform.position;
			// RotateTowards with a maximum magnitude change of 0 only turns the forward vector.
			// LookRotation then applies that direction and keeps the world up axis.
			float step = Time.deltaTime * 1.25f;
			Vector3 newDir = Vector3.RotateTowards(transform.forward, targetDir, step, 0);
			Debug.DrawRay(transform.position, newDir, Color.red);
			transform.rotation = Quaternion.LookRotation(newDir);
		}
		
		else
		{
			speed = gameObject.GetComponent<WaypointProgressTrackerFone> ().speed;
		}
		
	}
}
