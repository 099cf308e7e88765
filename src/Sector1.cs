/*
 * This trigger records that a car has passed sector 1. The Laps component on Finishline gets that
 * car's sector1 flag set and its finishline flag cleared. Tags car1 to car4 map to the matching
 * fields, and player1 and player2 map to car5 and car6.
 */
using UnityEngine;

public class Sector1 : MonoBehaviour {

	Laps Laps;
	public GameObject Finishline;

	void Start () {
		Laps = gameObject.GetComponent<Laps> ();
	}

	void OnTriggerEnter(Collider other)
	{
		// Each tag is checked on its own, so an object with any other tag leaves Laps unchanged.
		if(other.gameObject.tag == "car1")
		{

			// Finishline must have a Laps component. It is looked up again on every write rather
			// than cached.
			Finishline.gameObject.GetComponent<Laps>().car1sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car1finishline = false;
		}
		if(other.gameObject.tag == "car2")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car2sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car2finishline = false;
		}
		if(other.gameObject.tag == "car3")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car3sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car3finishline = false;
		}
		if(other.gameObject.tag == "car4")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car4sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car4finishline = false;
		}
		// The player tags write to the car5 and car6 fields, not to fields with player names.
		if(other.gameObject.tag == "player1")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car5sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car5finishline = false;
		}
		if(other.gameObject.tag == "player2")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car6sector1 = true;
			Finishline.gameObject.GetComponent<Laps>().car6finishline = false;
		}
	}
}
