/*
 * Ranks player1 among twelve cars when a collider tagged "player1" enters this object's trigger,
 * and briefly shows a matching place marker. Update copies every car's distance into fields each
 * frame. OnTriggerEnter sorts those cached values and counts down from twelve to find player1's
 * place, which it writes to positionP1 and the p1position text. resetback then shows that place's
 * marker, and positionsoff hides all twelve again two seconds later. Awake must have filled the
 * marker fields before either coroutine runs.
 */
using UnityEngine;
using System.Collections;
using System.Linq;
using System.Collections.Generic;
using UnityEngine.UI; 

public class PositionOrderCBangers1player: MonoBehaviour {
	public UnityEngine.UI.Text p1position;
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

	public int positionP1;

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

	public GUITexture pos1;
	public GUITexture pos2;
	public GUITexture pos3;
	public GUITexture pos4;
	public GUITexture pos5;
	public GUITexture pos6;
	public GUITexture pos7;
	public GUITexture pos8;
	public GUITexture pos9;
	public GUITexture pos10;
	public GUITexture pos11;
	public GUITexture pos12;
	public bool first;



	
	public void Awake() {
		// GameObject.Find only returns active objects, so all twelve marker objects must be active
		// in the scene when Awake runs.
		pos1 = GameObject.Find("1st").guiTexture;
		pos2 = GameObject.Find("2nd").guiTexture;
		pos3 = GameObject.Find("3rd").guiTexture;
		pos4 = GameObject.Find("4th").guiTexture;
		pos5 = GameObject.Find("5th").guiTexture;
		pos6 = GameObject.Find("6th").guiTexture;
		pos7 = GameObject.Find("7th").guiTexture;
		pos8 = GameObject.Find("8th").guiTexture;
		pos9 = GameObject.Find("9th").guiTexture;
		pos10 = GameObject.Find("10th").guiTexture;
		pos11 = GameObject.Find("11th").guiTexture;
		pos12 = GameObject.Find("12th").guiTexture;
		// The markers start hidden a hundredth of a second after Awake.
		StartCoroutine (positionsoff());
	}

	private IEnumerator positionsoff() {
		yield return new WaitForSeconds (0.01f);
		pos1.active = false;
		pos2.active = false;
		pos3.active = false;
		pos4.active = false;
		pos5.active = false;
		pos6.active = false;
		pos7.active = false;
		pos8.active = false;
		pos9.active = false;
		pos10.active = false;
		pos11.active = false;
		pos12.active = false;
	}
	
	/// <summary>
	/// Shows only the marker that matches positionP1; a value outside 1 to 12 turns none on. After
	/// two seconds the markers are hidden again.
	/// </summary>
	private IEnumerator resetback(){
		if (positionP1 == 1){
			pos1.active = true;}
		if (positionP1 == 2){
			pos2.active = true;}
		if (positionP1 == 3){
			pos3.active = true;}
		if (positionP1 == 4){
			pos4.active = true;}
		if (positionP1 == 5){
			pos5.active = true;}
		if (positionP1 == 6){
			pos6.active = true;}
		if (positionP1 == 7){
			pos7.active = true;}
		if (positionP1 == 8){
			pos8.active = true;}
		if (positionP1 == 9){
			pos9.active = true;}
		if (positionP1 == 10){
			pos10.active = true;}
		if (positionP1 == 11){
			pos11.active = true;}
		if (positionP1 == 12){
			pos12.active = true;}
		yield return new WaitForSeconds(2);
		// This hides all twelve markers, not only the one that was shown, after the same short
		// delay.
		StartCoroutine (positionsoff());
	}

	public void Update() {

		// positionP1 keeps the last place computed by OnTriggerEnter, so first stays set until the
		// next trigger gives a different place.
		if (positionP1== 1) {
			first=true;}
		else {
			first=false;}



		// OnTriggerEnter ranks with the values cached here on the latest frame. Each referenced
		// object must carry the named component, or the distance read throws.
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
		// Other cars entering the trigger leave the ranking untouched.
		if (collider.tag == "player1") {

			// Create a list that stores each car and their distance values
			var CarInfo = new List <CarInfo>();
			// player1 is added first. OrderBy is a stable sort, so when distances tie, player1
			// sorts ahead of those cars and gets the larger number.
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
			positionP1 = orderedbydistance.Count;

			// Iterate through the ordered list. If a character is found, set the position to the current loop position .
			foreach (var item in orderedbydistance) {
				// With distances 5, 9 and 3 for player1 and two others, the sorted order is 3, 5,
				// 9. The count starts at 12, and one car comes before player1, so player1 gets 11.
				// The car with the largest distance always gets 1.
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
		/// CarInfo pairs a car with the distance copied for it at trigger time, so sorting does not
		/// read the components again.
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
