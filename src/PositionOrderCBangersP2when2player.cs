using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.UI; 

/// <summary>
/// Ranks player two, which is the player2real object, among the twelve banger cars when a collider
/// tagged "player2" enters.
/// </summary>
public class PositionOrderCBangersP2when2player: MonoBehaviour {
	public UnityEngine.UI.Text p2position;
	public int baileydistance;
	public int tylerdistance;
	public int jackdistance;
	public int mcivordistance;
	public int trendelldistance;
	public int robbodistance;
	public int dickdistance;
	public int madcowdistance;
	public int bungaldistance;
	public int player1distance;
	public int player2distance;
	public int player2realdistance;
	public int reset;
	
	public int positionP2;
	
	private AIcarBanger AIcarBanger;
	private PlayerCarBanger PlayerCarBanger;
	
	public GameObject Bailey;
	public GameObject Tyler;
	public GameObject Jack;
	public GameObject McIvor;
	public GameObject Trendell;
	public GameObject Robbo;
	public GameObject Dick;
	public GameObject Madcow;
	public GameObject Bungal;
	public GameObject player1;
	public GameObject player2;
	public GameObject player2real;
	
	public void Start() {
	}
	/// <summary>
	/// Shows the place text for two seconds, then hides it and sets positionP2 back to 1.
	/// </summary>
	private IEnumerator resetback(){
		p2position.enabled = true;
		yield return new WaitForSeconds(2);
		p2position.enabled = false;
		positionP2 = 1;
	}
	
	public void Update() {
		
		// player2 is read as an AI car and player2real as a player car; both take part in the
		// ranking.
		baileydistance = Bailey.GetComponent<AIcarBanger>().distance;
		tylerdistance = Tyler.GetComponent<AIcarBanger>().distance;
		jackdistance = Jack.GetComponent<AIcarBanger>().distance;
		mcivordistance = McIvor.GetComponent<AIcarBanger>().distance;
		trendelldistance = Trendell.GetComponent<AIcarBanger>().distance;
		robbodistance = Robbo.GetComponent<AIcarBanger>().distance;
		dickdistance = Dick.GetComponent<AIcarBanger>().distance;
		madcowdistance = Madcow.GetComponent<AIcarBanger>().distance;
		bungaldistance = Bungal.GetComponent<AIcarBanger>().distance;
		player1distance = player1.GetComponent<PlayerCarBanger>().distance;
		player2realdistance = player2real.GetComponent<PlayerCarBanger>().distance;
		player2distance = player2.GetComponent<AIcarBanger>().distance;
		
	}
	
	
	
	private void OnTriggerEnter(Collider collider) {
		// Only a car tagged "player2" triggers this ranking.
		if (collider.tag == "player2") {
			
			// Create a list that stores each car and their distance values
			var CarInfo = new List <CarInfo>();
			CarInfo.Add(new CarInfo(player1distance, player1));
			CarInfo.Add(new CarInfo(player2distance, player2));
			CarInfo.Add(new CarInfo(player2realdistance, player2real));
			CarInfo.Add(new CarInfo(baileydistance, Bailey));
			CarInfo.Add (new CarInfo (tylerdistance, Tyler));
			CarInfo.Add(new CarInfo(jackdistance, Jack));
			CarInfo.Add(new CarInfo(mcivordistance, McIvor));
			CarInfo.Add(new CarInfo(trendelldistance, Trendell));
			CarInfo.Add(new CarInfo(robbodistance, Robbo));
			CarInfo.Add(new CarInfo(dickdistance, Dick));
			CarInfo.Add(new CarInfo(madcowdistance, Madcow));
			CarInfo.Add(new CarInfo(bungaldistance, Bungal));
			
			// Sort them in ascending order so we know the winner,second place, ..etc.
			var orderedbydistance = CarInfo.OrderBy(x => x.Distance).ToList();
			
			// Set postion to count of how many in the list ( 12 )
			positionP2 = orderedbydistance.Count;
			
			// Iterate through the ordered list. If a character is found, set the position to the current loop position .
			foreach (var item in orderedbydistance) {
				// The lookup is for player2real, not player2. Places count down from 12 as the
				// loop moves up from the smallest distance, so one car ahead gives 12 - 10 = 2.
				if (item.Car == player2real) {
					p2position.text = "Pos : " + positionP2;
					StartCoroutine(resetback());
					break;
				}
				
				// Decrement position by one for each Car
				// Cars that crossed the finish line sooner have a higher score
				positionP2--;
			}
		}
	}
	
	/// <summary>
	/// Holds one car with the distance it had when the trigger fired.
	/// </summary>
	public class CarInfo {
		public int Distance;
		public GameObject Car;
		
		public CarInfo (int _Distance, GameObject _Car) {
			this.Distance = _Distance;
			this.Car = _Car;
		}
	}
}
