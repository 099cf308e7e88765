/*
 * Reloads the currently loaded scene by its build index.
 */
using UnityEngine;

public class restart : MonoBehaviour 
{	
	public void Restart()
	{
		Application.LoadLevel(Application.loadedLevel);			
    }
}
