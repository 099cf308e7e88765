/*
 * This trigger records that a car has passed sector 2 by setting its sector2 flag on the Laps
 * component of Finishline. Unlike sector 1, it leaves the finishline flags alone.
 */
using UnityEngine;

public class Sector2 : MonoBehaviour {
	
	Laps Laps;
	public GameObject Finishline;

	void Start () {
		Laps = gameObject.GetComponent<Laps> ();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "car1")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car1sector2 = true;
		}
		if(other.gameObject.tag == "car2")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car2sector2 = true;
		}
		if(other.gameObject.tag == "car3")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car3sector2 = true;
		}
		if(other.gameObject.tag == "car4")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car4sector2 = true;
		}
		// As in sector 1, player1 maps to the car5 field and player2 to car6.
		if(other.gameObject.tag == "player1")
		{
			
			Finishline.gameObject.GetComponent<Laps>().car5sector2 = true;
		}
		if(other.gameObject.tag == "player2")
		{

			Finishline.gameObject.GetComponent<Laps>().car6sector2 = true;
		}
	}
}
