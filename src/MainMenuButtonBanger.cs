/*
 * On Awake, mutes audio and hides three objects, waits one second of scaled time, then restores
 * the volume and loads the "MainMenuBangerNEW" scene.
 */
using UnityEngine;
using System.Collections;


public class MainMenuButtonBanger : MonoBehaviour {
	public GameObject canvas, fakegui, advert;

	void Awake()
	{
		AudioListener.volume = 0;
		StartCoroutine (mainmenu());
	}
	void Update () {
	}
	IEnumerator mainmenu()
	{
		advert.SetActive(false);
		canvas.SetActive (false);
		fakegui.SetActive (false);
		yield return new WaitForSeconds(1.0f);
		AudioListener.volume = 1;
		Application.LoadLevel ("MainMenuBangerNEW");
	}
}
