/*
 * Each frame, three firework objects are shown or hidden at random, each on its own draw.
 */
using UnityEngine;

public class ControlsFireworks : MonoBehaviour {
	public GameObject Red;
	public GameObject Yellow;
	public GameObject Green;

	public int redl;
	public int greenl;
	public int yellowl;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		// The int overload of Random.Range leaves out the upper bound, so each draw is 1 to 29 and
		// an object is on in about 1 frame in 29.
		redl = Random.Range (1, 30);
		greenl = Random.Range (1, 30);
		yellowl = Random.Range (1, 30);
		if (redl == 1) {
			Red.SetActive(true);
		} else {
			Red.SetActive(false);
		}

		if (greenl == 1) {
			Green.SetActive(true);
		} else {
			Green.SetActive(false);
		}
		
		if (yellowl == 1) {
			Yellow.SetActive(true);
		} else {
			Yellow.SetActive(false);
		}
	}
}
