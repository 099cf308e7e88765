/*
 * Turns Activate1 on after secs seconds; Update starts a new waiting coroutine every frame.
 */
using UnityEngine;
using System.Collections;

public class Activate : MonoBehaviour 
{
	public GameObject Activate1;
	public float secs = 3f;

	void Update () 
	{
		StartCoroutine (activate1 ());
	}

	IEnumerator activate1()
	{
		yield return new WaitForSeconds (secs);
		Activate1.SetActive (true);
	}
}
