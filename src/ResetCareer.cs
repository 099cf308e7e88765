/*
 * Start loads the saved "level" value, or 0 if none is saved. Reset writes 1 and saves at once.
 */
using UnityEngine;

public class ResetCareer : MonoBehaviour {
	public int levelB;
	
	private string levelKey = "level";
	
	// Use this for initialization
	void Start () {
		levelB = PlayerPrefs.GetInt (levelKey, 0);
	}
	
	public void Reset()
	{
			levelB= 1;
		
			PlayerPrefs.SetInt (levelKey, levelB);
		
			PlayerPrefs.Save();
	}
}
