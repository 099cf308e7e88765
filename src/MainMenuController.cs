/*
 * Runs a main menu. Start reads a completion flag and the control and camera choices from
 * PlayerPrefs. Update keeps one of four control-scheme images visible and unlocks extra modes. The
 * public button handlers swap panels, load scenes or store new choices. The "controls" and
 * "camera" keys are the same ones Controls writes, so a value left by either script is what the
 * other reads.
 */
using UnityEngine;


public class MainMenuController : MonoBehaviour {
	public GameObject sponsors;
	public GameObject mainmenubuttons, settingsbuttons, mainmenuobjects3d, singlerace,trophyroom3d, trophyroomui, buttonsimage, buttonsLHimage, tiltimage, joystickimage, cockpitview, consecutivemode, silverstreak, silverstreakrecord, worldrun;
	
	/// <summary>
	/// Controls1a is 1 for tilt, 2 buttons, 3 left-handed and 4 joystick. Cameranumber is 1 for
	/// cockpit, 2 chase, 3 follow and 4 top view. These are the values the handlers below set.
	/// </summary>
	public float Controls1a, Gamecompleted;
	public float Cameranumber = 1;
	
	string NationalKey = "National";
	// Use this for initialization
	void Start () {
		// The int saved under "National" is widened to float, and any value above 0 unlocks the
		// extra modes in Update. It is only read here, so a change made during this scene shows
		// once the scene reloads.
		Gamecompleted = PlayerPrefs.GetInt (NationalKey, 0);
		Controls1a = PlayerPrefs.GetFloat("controls",2);
		Cameranumber = PlayerPrefs.GetFloat("camera",2);
		mainmenubuttons.SetActive (true);
		settingsbuttons.SetActive (false);
		mainmenuobjects3d.SetActive (true);
		sponsors.SetActive (true);
	} 
	
	void Update () 
	{
		// A value outside 1 to 4, such as the 0 that Controls stores, matches no branch and leaves
		// the four images as they were.
		if (Controls1a == 1) {
			buttonsimage.SetActive(false);
			buttonsLHimage.SetActive(false);
			tiltimage.SetActive(true);
			joystickimage.SetActive(false);
		}

		if (Controls1a == 2) {
			buttonsimage.SetActive(true);
			buttonsLHimage.SetActive(false);
			tiltimage.SetActive(false);
			joystickimage.SetActive(false);
		}

		if (Controls1a == 3) {
			buttonsimage.SetActive(false);
			buttonsLHimage.SetActive(true);
			tiltimage.SetActive(false);
			joystickimage.SetActive(false);
		}
		
		if (Controls1a == 4) {
			joystickimage.SetActive(true);
			buttonsimage.SetActive(false);
			buttonsLHimage.SetActive(false);
			tiltimage.SetActive(false);
		}

		// This class only switches the unlocked objects on, never off.
		if(Gamecompleted > 0){
			silverstreak.SetActive(true);
			silverstreakrecord.SetActive(true);
			consecutivemode.SetActive(true);
			cockpitview.SetActive (true);
			worldrun.SetActive(true);
		}
	}
	
	public void SingleRace() {
		sponsors.SetActive (false);
		singlerace.SetActive (true);
		settingsbuttons.SetActive (false);
		mainmenubuttons.SetActive (false);
	}
	
	public void Career() {
		Application.LoadLevel("VenrayFone");
	}

	public void Settings() {
		sponsors.SetActive(false);
		mainmenubuttons.SetActive (false);
		settingsbuttons.SetActive (true);
	}
	
	public void Trophy() {
		sponsors.SetActive(false);
		mainmenuobjects3d.SetActive (false);
		mainmenubuttons.SetActive (false);
		trophyroom3d.SetActive (true);
		trophyroomui.SetActive (true);
	}
	
	/// <summary>
	/// Reloads both settings from PlayerPrefs, defaulting to 2 as Start does.
	/// </summary>
	public void back() {
		Controls1a = PlayerPrefs.GetFloat("controls",2);
		Cameranumber = PlayerPrefs.GetFloat("camera",2);
		mainmenubuttons.SetActive (true);
		sponsors.SetActive (true);
		mainmenuobjects3d.SetActive (true);
		settingsbuttons.SetActive (false);
		trophyroomui.SetActive (false);
		trophyroom3d.SetActive (false);
		singlerace.SetActive (false);
	}
	
	public void exitgame1() {
		Application.Quit();
	}
	
	public void mainmenu() {
		Application.LoadLevel("SUmainmenu");
		}
	
	/// <summary>
	/// Each scheme handler sets Controls1a as well as the stored value, so the next Update swaps
	/// the images without rereading PlayerPrefs.
	/// </summary>
	public void tilt() {
		
		Controls1a = 1;
		PlayerPrefs.SetFloat("controls",Controls1a);
	}
	
	public void buttons() {
		
		Controls1a = 2;
		PlayerPrefs.SetFloat("controls",Controls1a);
	}
	
	public void lefthanded() {
		
		Controls1a = 3;
		PlayerPrefs.SetFloat("controls",Controls1a);
	}
	public void joystick() {
		
		Controls1a = 4;
		PlayerPrefs.SetFloat("controls",Controls1a);
	}
	
	public void topview() {
		Cameranumber = 4;
		PlayerPrefs.SetFloat("camera",Cameranumber);
	}
	public void follow() {
		Cameranumber = 3;
		PlayerPrefs.SetFloat("camera",Cameranumber);
	}
	public void chase() {
		Cameranumber = 2;
		PlayerPrefs.SetFloat("camera",Cameranumber);
	}
	
	public void cockpit() {
		Cameranumber = 1;
		PlayerPrefs.SetFloat("camera",Cameranumber);
	}

}
