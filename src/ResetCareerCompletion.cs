/*
 * On start, sets the saved level preference to 1 and writes it to disk.
 */
using UnityEngine;

public class ResetCareerCompletion : MonoBehaviour {
	public int levelB;
	string levelKey = "level";

	void Start () {
		levelB = PlayerPrefs.GetInt(levelKey, 0);//retrieve value if there
		levelB = 1;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
	}
}
