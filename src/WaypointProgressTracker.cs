using UnityEngine;

/// <summary>
/// Holds the waypoint the car heads for, set in the scene, and measures the car's speed each frame:
/// how far it moved since the last frame, per second.
/// </summary>
public class WaypointProgressTracker : MonoBehaviour {
	public Transform target;
	public float speed;
	Vector3 lastposition;

	void Start () {
		lastposition = transform.position;
	}

	void Update () {
		speed = Vector3.Distance (transform.position, lastposition) / Time.deltaTime;
		lastposition = transform.position;
	}
}
