/*
 * Restart reloads the "MainMenu" scene by name for a UI button.
 */
using UnityEngine;


public class MainMenuButton : MonoBehaviour {
 
    public void Restart()
    {
        Application.LoadLevel ("MainMenu");
    }
	
	}
