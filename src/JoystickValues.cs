using UnityEngine;

public class JoystickValues : MonoBehaviour {
	
	private virtualjoystick jsScript;
	public Vector3 joystickx;
	public Vector3 joysticky;
	public float vec;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Looks the component up every frame; only the x field is filled, joysticky and vec are
		// never written here.
		jsScript = GetComponent<virtualjoystick>();
		joystickx = jsScript.InputDirection;
	}
}
