/*
 * Runs a track-select menu from the "controls" PlayerPrefs entry. Start sets it to 0. Update reads
 * it back every frame, and for 1 or 2 shows the track, career and mode buttons with a matching
 * hint. The mobile and tablet handlers store 2 or 1 there along with a camera value. Because the
 * entry is reread each frame, a button press takes effect on the next Update.
 */
using UnityEngine;
using UnityEngine.UI;


public class Controls : MonoBehaviour {

	public Text mainmenutext; 
	public Text mainmenutext1;

	public GUITexture track1, track2, track3, track4, track5, careermode;
public GameObject careermodebutton, onlinelogos, mobilebutton, tabletbutton;

public GameObject mainmenu;
	/// <summary>
	/// Storing 0 matches neither branch in Update, so nothing is switched on until mobile or tablet
	/// runs.
	/// </summary>
	void Start() {
		controls = 0;
		PlayerPrefs.SetFloat("controls", controls);
	}
	
	public float Cameranumber = 1;
	public float controls = 1;
	public void Update() {
		controls = PlayerPrefs.GetFloat("controls");


		if (controls == 1) { // tablet
		track1.active = true;
		track2.active = true;
		track3.active = true;
		track4.active = true;
		track5.active = true;
		careermode.active = true;

		onlinelogos.SetActive(false);
		careermodebutton.SetActive (true);
		mainmenu.SetActive (true);

		mobilebutton.SetActive (true);
		tabletbutton.SetActive (true);

		mainmenutext.text = string.Empty;
		mainmenutext1.text = "Pick A Track or Select Career Mode";

		}

		if (controls == 2) { // mobile
		track1.active = true;
		track2.active = true;
		track3.active = true;
		track4.active = true;
		track5.active = true;
		mainmenu.SetActive (true);
		careermode.active = true;

		onlinelogos.SetActive(false);
		careermodebutton.SetActive (true);

		mobilebutton.SetActive (true);
		tabletbutton.SetActive (true);
		
		mainmenutext.text = string.Empty;
		mainmenutext1.text = "Middle Of Screen Is Brake, Pick A Track or Select Career Mode";
		}

	}
		public void mobile() {
		controls = 2;
		PlayerPrefs.SetFloat("controls", controls);
		Cameranumber = 2;
		PlayerPrefs.SetFloat("camera", Cameranumber);
		
		}
		
		public void tablet() {
		controls = 1;
		PlayerPrefs.SetFloat("controls", controls);
		Cameranumber = 1;
		PlayerPrefs.SetFloat("camera", Cameranumber);
		}

}
