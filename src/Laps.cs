/*
 * Tracks laps and a running position for six car slots from trigger callbacks on this object.
 * OnTriggerStay maps the tags car1 to car4 to slots 1 to 4, and player1 and player2 to slots 5 and
 * 6. It adds a lap for a slot only when both of that slot's sector flags are already set, then
 * clears those flags. OnTriggerEnter raises player1pos each time another car's collider enters.
 */
using UnityEngine;

public class Laps : MonoBehaviour {
	
	/// <summary>
	/// Nothing in this class sets the sector flags to true, so lap counting depends on these public
	/// fields being set from elsewhere.
	/// </summary>
	public bool car1finishline, car2finishline, car3finishline, car4finishline, car5finishline, car6finishline;
	public bool car1sector1, car1sector2, car2sector1, car2sector2, car3sector1, car3sector2, car4sector1, car4sector2, car5sector1, car5sector2, car6sector1, car6sector2;
	
	public int car1lap, car2lap, car3lap, car4lap, car5lap, car6lap, player1pos = 1, player2pos = 1;
	public bool car1, car2, car3, car4, car5, car6;
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void update() {
	}
	
	void OnTriggerStay(Collider other){
		
		if(other.gameObject.tag == "player1")
		{
			car5 = true;
		}
		
		if(other.gameObject.tag == "car1")
		{
			if(car1sector1 == true)
			{
				if(car1sector2 == true)
				{
					car1finishline = true;
					car1lap = car1lap + 1;
				}
			}
		}
		// This check sits outside the tag test, and car1finishline is not reset here. Once it is
		// true, every later stay call, whatever the tag, clears car1's sector flags.
		if(car1finishline == true)
		{
			car1sector1 = false;
			car1sector2 = false;
		}
		if(other.gameObject.tag == "car2")
		{
			if(car2sector1 == true)
			{
				if(car2sector2 == true)
				{
					car2finishline = true;
					car2lap = car2lap + 1;
				}
			}
		}
		if(car2finishline == true)
		{
			car2sector1 = false;
			car2sector2 = false;
		}
		if(other.gameObject.tag == "car3")
		{
			if(car3sector1 == true)
			{
				if(car3sector2 == true)
				{
					car3finishline = true;
					car3lap = car3lap + 1;
				}
			}
		}
		if(car3finishline == true)
		{
			car3sector1 = false;
			car3sector2 = false;
		}
		if(other.gameObject.tag == "car4")
		{
			if(car4sector1 == true)
			{
				if(car4sector2 == true)
				{
					car4finishline = true;
					car4lap = car4lap + 1;
				}
			}
		}
		if(car4finishline == true)
		{
			car4sector1 = false;
			car4sector2 = false;
		}
		if(other.gameObject.tag == "player1")
		{
			if(car5sector1 == true)
			{
				if(car5sector2 == true)
				{
					car5finishline = true;
					car5lap = car5lap + 1;
				}
			}
		}
		if(car5finishline == true)
		{
			car5sector1 = false;
			car5sector2 = false;
		}
		if(other.gameObject.tag == "player2")
		{
			if(car6sector1 == true)
			{
				if(car6sector2 == true)
				{
					car6finishline = true;
					car6lap = car6lap + 1;
				}
			}
		}
		if(car6finishline == true)
		{
			car6sector1 = false;
			car6sector2 = false;
		}
	}
	
	/// <summary>
	/// player1pos starts at 1 and only goes up: after car2 and car4 have each entered once, it
	/// reads 3.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.gameObject.tag == "car1")
		{
			player1pos++;
		}
		
		if(other.gameObject.tag == "car2")
		{
			player1pos++;
		}
		
		if(other.gameObject.tag == "car3")
		{
			player1pos++;
		}
		if(other.gameObject.tag == "car4")
		{
			player1pos++;
		}
		if(other.gameObject.tag == "player2")
		{
			player1pos++;
		}
	}
}
