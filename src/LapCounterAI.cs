/*
 * Counts laps for a car from trigger events. Staying in a "checkpoint" trigger arms counting, and
 * entering a tagged sector or finish trigger then raises a flag. Update turns each raised flag
 * into one lap and clears it.
 */
using UnityEngine;

public class LapCounterAI : MonoBehaviour {
	
	public bool sector1, sector2, sector3, finishline, checkpoint;
	public float lap;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if (sector1 == true && checkpoint == true) {
			lap = lap + 1;
			sector1 = false;
		}
		if (sector2 == true && checkpoint == true) {
			lap = lap + 1;
			sector2 = false;
		}
		if (sector3 == true && checkpoint == true) {
			lap = lap + 1;
			sector3 = false;
		}
		
		if (finishline == true && checkpoint == true) {
			lap = lap + 1;
			finishline = false;
		}
	}
	
	void OnTriggerEnter(Collider other){
		if(other.GetComponent<Collider>().tag == "Sector1" && checkpoint == true)
		{
			sector1 = true;
		}
		if(other.GetComponent<Collider>().tag == "Sector2" && checkpoint == true)
		{
			sector2 = true;
		}
		if(other.GetComponent<Collider>().tag == "Sector3" && checkpoint == true)
		{
			sector3 = true;
		}
		// The finish line only counts once lap is above 1. After arming, Sector1 and Sector2 bring
		// lap to 2, and the next finish crossing makes it 3.
		if(other.GetComponent<Collider>().tag == "finishline" && lap > 1 && checkpoint == true)
		{
			finishline = true;
		}
	}
	
	void OnTriggerStay(Collider other){
		if(other.GetComponent<Collider>().tag == "checkpoint")
		{
			checkpoint = true;
		}
	}
}
