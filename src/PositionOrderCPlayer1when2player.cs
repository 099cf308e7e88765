using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.UI; 

/// <summary>
/// Ranks player one among six cars, four AI cars and two player cars, in a two-player race.
/// </summary>
public class PositionOrderCPlayer1when2player: MonoBehaviour {
	public UnityEngine.UI.Text p1position;
	public int car1golddistance;
	public int car2purpledistance;
	public int car3yellowdistance;
	public int car4greendistance;
	public int player1distance;
	public int player2distance;
	public int player2realdistance;
	public int reset;
	
	public int positionP1;
	
	private AIcar AIcar;
	private PlayerCar PlayerCar;
	
	public GameObject car1gold;
	public GameObject car2purple;
	public GameObject car3yellow;
	public GameObject car4green;
	public GameObject player1;
	public GameObject player2;
	public GameObject player2real;
	
	public void Start() {
	}
	/// <summary>
	/// Shows the place text for two seconds, then hides it and sets positionP1 back to 1.
	/// </summary>
	private IEnumerator resetback(){
		p1position.enabled = true;
		yield return new WaitForSeconds(2);
		p1position.enabled = false;
		positionP1 = 1;
	}
	
	public void Update() {
		
		car1golddistance = car1gold.GetComponent<AIcar>().distance;
		car2purpledistance = car2purple.GetComponent<AIcar>().distance;
		car3yellowdistance = car3yellow.GetComponent<AIcar>().distance;
		car4greendistance = car4green.GetComponent<AIcar>().distance;
		player1distance = player1.GetComponent<PlayerCar>().distance;
		player2realdistance = player2real.GetComponent<PlayerCar>().distance;
		// player2 is still read every frame but left out of the ranking below, so it must still
		// exist and carry AIcar.
		player2distance = player2.GetComponent<AIcar>().distance;
		
	}
	
	
	
	private void OnTriggerEnter(Collider collider) {
		if (collider.tag == "player1") {
			
			// Create a list that stores each car and their distance values
			var CarInfo = new List <CarInfo>();
			// Six cars are listed, so the places run from 6 down to 1.
			CarInfo.Add(new CarInfo(player1distance, player1));
			CarInfo.Add(new CarInfo(player2realdistance, player2real));
			CarInfo.Add(new CarInfo(car1golddistance, car1gold));
			CarInfo.Add (new CarInfo (car2purpledistance, car2purple));
			CarInfo.Add(new CarInfo(car3yellowdistance, car3yellow));
			CarInfo.Add(new CarInfo(car4greendistance, car4green));

			// Sort them in ascending order so we know the winner,second place, ..etc.
			var orderedbydistance = CarInfo.OrderBy(x => x.Distance).ToList();
			
			// Set postion to count of how many in the list ( 6 )
			positionP1 = orderedbydistance.Count;
			
			// Iterate through the ordered list. If a character is found, set the position to the current loop position .
			foreach (var item in orderedbydistance) {
				// Places count down from 6 as the loop moves up from the smallest distance.
				// Example: with three cars ahead, the loop stops at 6 - 2 = 4.
				if (item.Car == player1) {
					p1position.text = "Pos : " + positionP1;
					StartCoroutine(resetback());
					break;
				}
				
				// Decrement position by one for each Car
				// Cars that crossed the finish line sooner have a higher score
				positionP1--;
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
