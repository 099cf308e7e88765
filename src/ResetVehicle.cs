/*
 * Returns a stuck AI car to the nearest safe point. Once more than 5 seconds have built up in sec,
 * every frame with a speed of 1 or less starts another resetcar coroutine. Each coroutine waits 3
 * seconds and moves the car only if the speed is still 1 or less.
 */
using UnityEngine;
using System.Collections;

public class ResetVehicle : MonoBehaviour {

	public Transform[] safePoints;
	AIcar AIcar;
	public float speed;
	public float sec;
	
	
	IEnumerator resetcar()
	{
		yield return new WaitForSeconds (3);
		if (speed <= 1) {
			ResetCar();
		}
		else 
		{
			StopCoroutine(resetcar());
		}
	}
	
	void Update () {
		sec = sec + Time.deltaTime;
		// An AIcar component is required on this same object.
		speed = gameObject.GetComponent<AIcar>().mySpeed;
		if (speed <= 1 && sec > 5) {
			StartCoroutine (resetcar());
		}
	}
	
	void ResetCar() {
		
		Transform closestSafePoint = null;
		// This starting value is larger than any real distance, so the first point checked always
		// becomes the closest.
		float distanceToClosestSafePoint = 1e10f;
		
		Vector3 currentPosition = transform.position;
		
		foreach (Transform potentialSafePoint in safePoints) {
			float dist = Vector3.Distance(currentPosition, potentialSafePoint.position);
			if (dist < distanceToClosestSafePoint) {
				distanceToClosestSafePoint = dist;
				closestSafePoint = potentialSafePoint;
			}
		}
		
		// safePoints needs at least one entry; otherwise closestSafePoint is still null here.
		transform.position = closestSafePoint.position;
		transform.rotation = closestSafePoint.rotation;

	}
}
