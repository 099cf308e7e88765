/*
 * Applies the same lap rule as Laps to twelve car slots. The tags car1 to car4 and car7 to car12
 * map to their own numbers, player1 maps to slot 5 and player2 to slot 6. There is no
 * OnTriggerEnter, so player1pos and player2pos keep their starting value of 1 in this class.
 */
using UnityEngine;

public class LapsBanger : MonoBehaviour {
	
	public bool car1finishline, car2finishline, car3finishline, car4finishline, car5finishline, car6finishline, car7finishline, car8finishline, car9finishline, car10finishline, car11finishline, car12finishline;
	public bool car1sector1, car1sector2, car2sector1, car2sector2, car3sector1, car3sector2, car4sector1, car4sector2, car5sector1, car5sector2, car6sector1, car6sector2, car7sector1, car7sector2, car8sector1, car8sector2, car9sector1, car9sector2, car10sector1, car10sector2, car11sector1, car11sector2, car12sector1, car12sector2;
	
	/// <summary>
	/// Both position fields start at 1; the twelve lap counters start at 0 and only increase.
	/// </summary>
	public int car1lap, car2lap, car3lap, car4lap, car5lap, car6lap, car7lap, car8lap, car9lap, car10lap, car11lap, car12lap, player1pos = 1, player2pos = 1;
	public bool car1, car2, car3, car4, car5, car6, car7, car8, car9, car10, car11, car12;
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void update() {

	}
	
	void OnTriggerStay(Collider other){
		
		// car5 becomes true whenever player1 stays in the trigger and is never cleared in this
		// class.
		if(other.gameObject.tag == "player1")
		{
			car5 = true;
		}
		
		// A lap is added only when both of the slot's sector flags are true at the moment its car
		// stays in the trigger. Nothing here sets those flags to true, so other code must set
		// them.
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
		// Clearing both sector flags right after the increment stops the next stay callback from
		// adding another lap. Both flags being set yields one lap, not one per physics step:
		// car1lap goes from 0 to 1 once.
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
		// Slot 5 uses the player1 tag rather than a car5 tag, matching the car5 flag set above.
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
		
		// Cars 7 to 12 follow the same pattern.
		if(other.gameObject.tag == "car7")
		{
			if(car7sector1 == true)
			{
				if(car7sector2 == true)
				{
					car7finishline = true;
					car7lap = car7lap + 1;
				}
			}
		}
		if(car7finishline == true)
		{
			car7sector1 = false;
			car7sector2 = false;
		}
		if(other.gameObject.tag == "car8")
		{
			if(car8sector1 == true)
			{
				if(car8sector2 == true)
				{
					car8finishline = true;
					car8lap = car8lap + 1;
				}
			}
		}
		if(car8finishline == true)
		{
			car8sector1 = false;
			car8sector2 = false;
		}
		if(other.gameObject.tag == "car9")
		{
			if(car9sector1 == true)
			{
				if(car9sector2 == true)
				{
					car9finishline = true;
					car9lap = car9lap + 1;
				}
			}
		}
		if(car9finishline == true)
		{
			car9sector1 = false;
			car9sector2 = false;
		}
		if(other.gameObject.tag == "car10")
		{
			if(car10sector1 == true)
			{
				if(car10sector2 == true)
				{
					car10finishline = true;
					car10lap = car10lap + 1;
				}
			}
		}
		if(car10finishline == true)
		{
			car10sector1 = false;
			car10sector2 = false;
		}
		if(other.gameObject.tag == "car11")
		{
			if(car11sector1 == true)
			{
				if(car11sector2 == true)
				{
					car11finishline = true;
					car11lap = car11lap + 1;
				}
			}
		}
		if(car11finishline == true)
		{
			car11sector1 = false;
			car11sector2 = false;
		}
		if(other.gameObject.tag == "car12")
		{
			if(car12sector1 == true)
			{
				if(car12sector2 == true)
				{
					car12finishline = true;
					car12lap = car12lap + 1;
				}
			}
		}
		if(car12finishline == true)
		{
			car12sector1 = false;
			car12sector2 = false;
		}
	}
	
}
