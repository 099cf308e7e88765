using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no state and does nothing each frame.
/// </summary>
public class RaceManager : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
