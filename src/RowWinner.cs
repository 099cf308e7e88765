/*
 * On start, reads juststarted from player preferences, keeping its inspector value when the key is
 * absent. It also reads the Row count, which defaults to 0.
 */
using UnityEngine;

public class RowWinner : MonoBehaviour {
	public float juststarted;
	public float RowA;
	public float RecordA;
	
	string RowKey = "Row";
	string RecordKey = "Record";

	void Start () {
		juststarted = PlayerPrefs.GetFloat("juststarted", juststarted);
		RowA = PlayerPrefs.GetInt(RowKey, 0);
		if(juststarted == 0)
		{
		}
	}
}
