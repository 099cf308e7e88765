/*
 * Turns objectToDeActivate off after secs seconds; Update starts another waiting coroutine on
 * every frame.
 */
using UnityEngine;
using System.Collections;

public class Deactivate : MonoBehaviour 
{
	public GameObject objectToDeActivate;
	public float secs = 3f;
	
	void Update () 
	{
		StartCoroutine (deactivate1 ());
	}
	
	IEnumerator deactivate1()
	{
		yield return new WaitForSeconds (secs);
		objectToDeActivate.SetActive (false);
	}
}
