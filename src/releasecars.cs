/*
 * Keeps a rigidbody from moving in X and Z until its own timer, which starts at -8 like
 * startprocedure's, reaches the release time, then frees both axes.
 */
using UnityEngine;

public class releasecars : MonoBehaviour 
{
	public float release;
	public float timestart;

	void Start () 
	{	
		timestart = -8;
		
		// Whole values 5 to 9 are jittered; for example, 7 becomes 6.9 to 7.2. Any other value is
		// used as set.
		if(release == 5)
		{
			release = Random.Range(4.9f, 5.2f);
		}
		if(release == 6)
		{
			release = Random.Range(5.9f, 6.2f);
		}
		if(release == 7)
		{
			release = Random.Range(6.9f, 7.2f);
		}
		if(release == 8)
		{
			release = Random.Range(7.9f, 8.2f);
		}
		if(release == 9)
		{
			release = Random.Range(8.9f, 9.2f);
		}
		
	}


	void Update () 
	{
		timestart += Time.deltaTime; 
		
		if(timestart >= release)
		{				
			rigidbody.constraints &= ~RigidbodyConstraints.FreezePositionX;
			rigidbody.constraints &= ~RigidbodyConstraints.FreezePositionZ;		
		}		
	}



}
