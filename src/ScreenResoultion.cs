/*
 * Sets a fullscreen resolution of 400 by 240 when the scene starts.
 */
using UnityEngine;

public class ScreenResoultion : MonoBehaviour {
	
	void Start () 
	{
		Screen.SetResolution(400,240,true);
	}

	void Update () 
	{

	}
}
