/*
 * Plays a timed intro. Update adds frame time to timerm and switches screens and logos on as each
 * threshold passes. Sound is muted from Start until the 5-second mark, and LoadMenu moves on to
 * the menu scene.
 */
using UnityEngine;

public class Intro : MonoBehaviour {

	public float timerm;
	public GameObject Screen1, Screen2, instructions, pelvaro, renrotor, StockcarsLogo, touchscreents, touchscreentsimage, carcollection;
	public float buttonpressed;
	// Use this for initialization
	void Start () {
		AudioListener.volume = 0;
		buttonpressed = 0;
	}
	
	// Update is called once per frame
	void Update () {
		timerm = timerm + Time.deltaTime;
		if (timerm >= 0 && timerm < 5) {
			Screen1.SetActive(true);
		}

		if (timerm >= 1) {
			carcollection.SetActive(true);
		}

		if (timerm >= 5) {
			Screen1.SetActive(false);
			AudioListener.volume = 1;
		}
		
		if (timerm >= 7) {
			pelvaro.SetActive(true);
		}
		
		// These checks use >= with no upper limit, so earlier blocks keep running every frame.
		// From 11 seconds on, this block turns renrotor on and the next block turns it off again
		// in the same frame.
		if (timerm >= 9) {
			pelvaro.SetActive(false);
			renrotor.SetActive(true);
		}
		
		if (timerm >= 11) {
			renrotor.SetActive(false);
			StockcarsLogo.SetActive(true);
		}
		
		if (timerm >= 13) {
			StockcarsLogo.SetActive(false);
			instructions.SetActive(true);
		}
		
		if (timerm >= 17) {
			Screen1.SetActive(false);
			touchscreents.SetActive(true);
			touchscreentsimage.SetActive(true);
		}
	
	}

	public void LoadMenu() {
		Application.LoadLevel ("SUmainmenu");
	}
}
