/*
 * Shows one of three track objects by tracknumber and hides the others. track() advances the
 * number, and 4 wraps to 1, whose objects are switched on the following frame.
 */
using UnityEngine;


public class swaptracks : MonoBehaviour 
{
	public GameObject track1;
	public GameObject track2;
	public GameObject track3;
	public int tracknumber = 1;

	void Update () 
	{
		if(tracknumber == 1)
		{
			track1.SetActive(true);
			track2.SetActive(false);
			track3.SetActive(false);
		}

		if(tracknumber == 2)
		{
			track2.SetActive(true);
			track1.SetActive(false);
			track3.SetActive(false);
		}

		if(tracknumber == 3)
		{
			track3.SetActive(true);
			track2.SetActive(false);
			track1.SetActive(false);
		}

		if(tracknumber == 4)
		{
			tracknumber = 1;
		}
	}


	public void track()
	{
		tracknumber ++;		
    }

}
