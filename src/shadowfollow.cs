/*
 * Each frame moves the shadow to the target's position plus the offset; rotation is not copied.
 */
using UnityEngine;

public class shadowfollow : MonoBehaviour 
{
	public Transform objecttofollow;
	public Transform shadow;
	public Vector3 offset;

	public void Update () 
	{
		shadow.transform.position = objecttofollow.transform.position + offset;
	}
}
