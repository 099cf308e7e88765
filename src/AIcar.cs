using UnityEngine;

/// <summary>
/// A car measures itself each frame: mySpeed is how far it moved since the last frame, per second,
/// and distance the whole units it has driven so far. The other car scripts count the same way.
/// </summary>
public class AIcar : MonoBehaviour {
	public int distance;
	public float mySpeed;
	float driven;
	Vector3 lastposition;

	void Start () {
		lastposition = transform.position;
	}

	void Update () {
		float moved = Vector3.Distance (transform.position, lastposition);
		mySpeed = moved / Time.deltaTime;
		driven = driven + moved;
		distance = (int)driven;
		lastposition = transform.position;
	}
}
