/*
 * Restart loads the "MainMenuHover" scene by name for a UI button.
 */
using UnityEngine;


public class MainMenuButtonHover : MonoBehaviour {
	
	public void Restart()
	{
		Application.LoadLevel ("MainMenuHover");
	}
	
}
