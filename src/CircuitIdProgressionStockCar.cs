/*
 * Drives one stock-car race scene from start banner to next scene, choosing messages and scene
 * changes from circuitid, the player's lap count and whether the player is first. Start reads the
 * saved race mode from PlayerPrefs and may rewrite circuitid: 999 for mode 2, or the inspector
 * value plus 100 for mode 3. It also loads the saved championship, streak and record counters.
 * Every frame Update reads the lap from LapCounter and the first flag from positions1F1, starts
 * the matching start-message coroutine while showonce is set, and starts the matching winner or
 * loser coroutine once the lap reaches totaldistance. Those coroutines update PlayerPrefs and load
 * another scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;

/// <summary>
/// Holds the per-scene settings set in the inspector, the values copied from PlayerPrefs in Start,
/// and one pair of timed coroutines per circuit id that Update selects.
/// </summary>
public class CircuitIdProgressionStockCar : MonoBehaviour {
	/// <summary>
	/// Main banner: the start coroutines write their message here and clear it after five seconds,
	/// and the end coroutines leave their result text in place until the scene changes.
	/// </summary>
	public Text endofracetext;
	/// <summary>
	/// Written only by racestart323, which shows the saved record streak here.
	/// </summary>
	public Text consecutive;
		private releasecars releasecars;
		private positions1F1 positions1F1;
	
	
	/// <summary>
	/// Picks which branches of Update run. Career circuits use 1 to 10, the streak race uses 323,
	/// single-race mode 2 forces 999, and mode 3 adds 100 to the inspector value, so 3 becomes 103.
	/// An id with no branch in Update gets no start or end handling.
	/// </summary>
	public int circuitid;
	
	public GameObject CarCollection;
	public GameObject playercar;
	public GameObject careerwing;
	public GameObject singleracewing;
	public Transform playercarpos;
	public Transform superstarpos;
	public GameObject positions;
	public GameObject canvas;
	public GameObject fireworks;
	public GameObject fakegui;
	public GameObject advert;

	/// <summary>
	/// Update starts a start-message coroutine only while this is true and the lap is 0 or less.
	/// Each of those coroutines clears it after its five second wait, which ends the start phase
	/// for the rest of the scene.
	/// </summary>
	public bool showonce = true;

	/// <summary>
	/// Set to 1 and stored under the float key "juststarted" only when the 323 race is won.
	/// </summary>
	public float juststarted;
	/// <summary>
	/// Holds the player's lap count from LapCounter, refreshed every frame by Update, not a
	/// distance in world units.
	/// </summary>
	public float distance;
	/// <summary>
	/// Lap count that ends the race. Once distance is at least this value, Update starts the winner
	/// or loser coroutine for the current circuit id.
	/// </summary>
	public float totaldistance;
		/// <summary>
		/// Copied every frame from positions1F1.first. When the finishing lap is reached, true
		/// selects the winner coroutine and false the loser coroutine.
		/// </summary>
		public bool leader;	
		public float random;	

		/// <summary>
		/// Each A field is loaded from PlayerPrefs in Start and incremented when its race is won.
		/// The matching B field is never assigned in this class, so it stays 0, and the stored
		/// value B + A equals the incremented A.
		/// </summary>
		public int RowA;
		int RowB;
		public int RecordA;
		int RecordB;
		public int EuropeanA;
		int EuropeanB;
		public int BritishA;
		int BritishB;
		public int ScottishA;
		int ScottishB;
		public int WorldA;
		int WorldB;
		public int NationalA;
		int NationalB;



				public int SilverstreakA;
				int SilverstreakB;
				/// <summary>
				/// Last level written by a career start coroutine (2 to 10), or 1 after the final
				/// championship win. Start loads it under levelKey.
				/// </summary>
				public int levelB;
		

		/// <summary>
		/// PlayerPrefs key names. Any other scene reading the same key sees the counts written
		/// here.
		/// </summary>
		string RowKey = "Row";
		string RecordKey = "Record";
		string EuropeanKey = "European";
		string BritishKey = "British";
		string ScottishKey = "Scottish";
		string WorldKey = "World";
		string NationalKey = "National";

		string SilverstreakKey = "Silverstreak";
		
		string levelKey = "level";

	/// <summary>
	/// Race mode read in Start from the float key "singleracesave". The inspector value is the
	/// default when nothing is saved. 2 and 3 switch to single-race handling, and any other value
	/// leaves circuitid as set in the scene.
	/// </summary>
	public float singlerace;
	/// <summary>
	/// Starts true and is cleared the first time a championship, streak or 10-win block runs. Any
	/// later pass of the same block in this scene load skips the increment, the save and the scene
	/// load inside it.
	/// </summary>
	public bool added = true;
	
	/// <summary>
	/// Runs before the first Update, so the rewritten circuitid is already in place when Update
	/// first picks a branch.
	/// </summary>
	void Start (){
		singlerace = PlayerPrefs.GetFloat ("singleracesave", singlerace);
		// Cached so the mode branches below can set release to 9 on the player car's releasecars
		// component.
		releasecars = playercar.GetComponent <releasecars> ();


		// Mode 2 ignores the circuit's own id and uses 999, which Update sends to the menu
		// whatever the result. It swaps the career wing for the single-race wing and starts the
		// mode 2 banner at once.
		if (singlerace == 2) {
			releasecars.release = 9;
			circuitid = 999;
			singleracewing.SetActive (true);
			careerwing.SetActive (false);
			StartCoroutine (singlerace1 ());

		}

		// Mode 3 shifts the id into the 101 to 110 range, so the 10-win challenge coroutines run
		// instead of the career ones. For example, an inspector id of 5 becomes 105.
		if (singlerace == 3) {
			releasecars.release = 9;
			circuitid = circuitid + 100;
			singleracewing.SetActive (true);
			careerwing.SetActive (false);
			StartCoroutine (singlerace0 ());

		}


// Counters are read after the mode branches and default to 0 when the key has never been saved.
levelB = PlayerPrefs.GetInt (levelKey, 0);

		EuropeanA = PlayerPrefs.GetInt (EuropeanKey, 0);
		BritishA = PlayerPrefs.GetInt (BritishKey, 0);
		ScottishA = PlayerPrefs.GetInt (ScottishKey, 0);
		WorldA = PlayerPrefs.GetInt (WorldKey, 0);
		NationalA = PlayerPrefs.GetInt (NationalKey, 0);
		

		RowA = PlayerPrefs.GetInt (RowKey, 0);
		RecordA = PlayerPrefs.GetInt (RecordKey, 0);

		SilverstreakA = PlayerPrefs.GetInt (SilverstreakKey, 0);
	}
	
	
	/// <summary>
	/// Mode 3 opening: shows the consistency message and moves playercarpos to superstarpos. After
	/// five seconds it clears the text and sets showonce to false.
	/// </summary>
	IEnumerator singlerace0 (){
		endofracetext.text = "This is all about consistency, you must keep winning!";
		playercarpos.transform.position = superstarpos.transform.position;
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	/// <summary>
	/// Mode 2 opening, started by Start and also by Update while showonce is set and the lap is 0
	/// or less. It clears the banner and showonce after five seconds.
	/// </summary>
	IEnumerator singlerace1 (){
		endofracetext.text = "16 Lap Race So Let's Get Racing!";
// The car is moved to superstarpos only if more than four seconds have passed since the level
// loaded. A run started in Start, at time near zero, skips the move.
if (Time.timeSinceLevelLoad > 4) { 
		playercarpos.transform.position = superstarpos.transform.position;
}
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}
	

	/// <summary>
	/// Shows the saved record and the current consecutive-win count straight from PlayerPrefs, not
	/// from RecordA and RowA, then clears the main banner after five seconds.
	/// </summary>
	IEnumerator racestart323 (){
		consecutive.text = "Record  " + PlayerPrefs.GetInt(RecordKey);
		endofracetext.text = "Consecutive wins " + PlayerPrefs.GetInt(RowKey);
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	

	/// <summary>
	/// Career circuit 1 opening. Unlike the ones for circuits 2 to 10, it does not write levelKey.
	/// </summary>
	IEnumerator racestart1 (){
		endofracetext.text = "New White top, time to start racing";
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;

	}
	
	/// <summary>
	/// Each career opening from circuit 2 to 10 stores its own circuit number as the level and
	/// saves before the five second wait. The level is therefore recorded as soon as the race
	/// starts, whatever the result.
	/// </summary>
	IEnumerator racestart2 (){
		endofracetext.text = "Well done on making Yellow. Time to race in Holland.";
		levelB = 2;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	IEnumerator racestart3 (){
		endofracetext.text = "Looking good. Next win and Red is on the cards";
		levelB = 3;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	IEnumerator racestart4 (){
		endofracetext.text = "Win this one and you will be a Superstar!";
		levelB = 4;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	IEnumerator racestart5 (){
		endofracetext.text = "Superstar! Show off your flashing lights";
		levelB = 5;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	IEnumerator racestart6 (){
		endofracetext.text = "European Championship 2016 Race, 20 Laps";
		levelB = 6;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	IEnumerator racestart7 (){
		endofracetext.text = "25 Laps for the British Championship 2016";
		levelB = 7;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	IEnumerator racestart8 (){
		endofracetext.text = "Scottish Championship 2016, 20 laps to win the cup!";
		levelB = 8;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	IEnumerator racestart9 (){
		endofracetext.text = "World Championship 2016, 25 Laps to reach for Gold";
		levelB = 9;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}

	IEnumerator racestart10 (){
		endofracetext.text = "National Points 2016 Champions Race.";
		levelB = 10;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save();
		yield return new WaitForSeconds(5f);
		endofracetext.text = string.Empty;
		showonce = false;
	}


	/// <summary>
	/// Career win pattern: turn off the positions collider, show the result, stop the loser
	/// coroutine and play fireworks. After eight seconds it hides the car collection, canvas and
	/// fake GUI, then loads the next circuit's scene.
	/// </summary>
	IEnumerator winnertrack1 (){
		positions.collider.enabled = false;
		endofracetext.text = "Congratulations you now race from yellow grade.";
		// Stopping by name only affects coroutines started with the string overload. Update starts
		// every loser that way, so this call can reach a loser run that started on the same lap.
		StopCoroutine ("loosertrack1");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Venray");
	}
	
	/// <summary>
	/// Career loss pattern: the text stays for nine seconds, the scene objects are hidden, and the
	/// level is reloaded.
	/// </summary>
	IEnumerator loosertrack1 (){

		endofracetext.text = "It is tough when it is new. Keep practicing.";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Sheffield");
	}

	IEnumerator winnertrack2 (){
		positions.collider.enabled = false;
		endofracetext.text = "Congratulations you now are blue grade.";
		StopCoroutine ("loosertrack2");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Stoke");
	}
	
	/// <summary>
	/// Loads Venray, the same scene a circuit 1 win leads to, so a loss repeats this circuit.
	/// Circuits 3 to 10 follow the same rule with their own scenes.
	/// </summary>
	IEnumerator loosertrack2 (){
		
		endofracetext.text = "Unlucky, keep trying and you will get there.";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Venray");
	}
	
	/// <summary>
	/// Same as the other career wins except that fireworks are not turned on.
	/// </summary>
	IEnumerator winnertrack3 (){
		positions.collider.enabled = false;
		endofracetext.text = "Well done, good driving, you are now red grade.";
		StopCoroutine ("loosertrack3");  
		
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Ipswich");
	}
	
	IEnumerator loosertrack3 (){
		
		endofracetext.text = "Racing from blue is hard. Try again.";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Stoke");
	}
	
	IEnumerator winnertrack4 (){
		positions.collider.enabled = false;
		endofracetext.text = "You are now Superstar grade.";
		StopCoroutine ("loosertrack4");  
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("KingsLynn");
	}
	
	IEnumerator loosertrack4 (){
		
		endofracetext.text = "You can do better than that!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Ipswich");
	}
	
	IEnumerator winnertrack5 (){
		positions.collider.enabled = false;
		endofracetext.text = "You have just won from Superstar!";

		StopCoroutine ("loosertrack5");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Birmingham");
	}
	
	IEnumerator loosertrack5 (){
		
		endofracetext.text = "Superstars don't lose! Try again!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		// No PlayerPrefs value is set in this coroutine, and the call flushes what is already
		// stored before the scene changes.
		PlayerPrefs.Save();
		Application.LoadLevel("KingsLynn");
	}
	
	/// <summary>
	/// Championship win for circuit 6. After the usual eight second ending, it adds one to the
	/// European count and saves it before loading the next scene. Circuits 7 to 9 do the same with
	/// their own key and scene.
	/// </summary>
	IEnumerator winnertrack6 (){
		positions.collider.enabled = false;
		endofracetext.text = "You are the 2016 European Champion!";
		StopCoroutine ("loosertrack6");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		// The scene load is inside this guard, so only the first run of this coroutine in the
		// scene changes the level.
		if(added){
			EuropeanA++;
			added = false;
			// With 2 already stored, Start loads EuropeanA = 2, the line above makes it 3, and 0 +
			// 3 is written back.
			PlayerPrefs.SetInt (EuropeanKey, EuropeanB + EuropeanA);
			PlayerPrefs.Save ();
			Application.LoadLevel("BRITISH");
		}
	}
	
	IEnumerator loosertrack6 (){
		
		endofracetext.text = "Do you want the red/yellow checks? Go again.";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		PlayerPrefs.Save();
		Application.LoadLevel("Birmingham");
	}
	
	IEnumerator winnertrack7 (){
		positions.collider.enabled = false;
		endofracetext.text = "You are the 2016 British Champion!";
		StopCoroutine ("loosertrack7");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);

		if(added){
			BritishA++;
			added = false;
			PlayerPrefs.SetInt (BritishKey, BritishB + BritishA);
			PlayerPrefs.Save ();
		Application.LoadLevel("Cowdenbeath");
		}
	}
	
	IEnumerator loosertrack7 (){
		
		endofracetext.text = "It is all black and white, you have to  win!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		PlayerPrefs.Save();
		Application.LoadLevel("BRITISH");
	}
	
	IEnumerator winnertrack8 (){
		positions.collider.enabled = false;
		endofracetext.text = "You are the 2016 Scottish Champion!";

		StopCoroutine ("loosertrack8");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);

		if(added){
			ScottishA++;
			added = false;
			PlayerPrefs.SetInt (ScottishKey, ScottishB + ScottishA);
			PlayerPrefs.Save ();
		Application.LoadLevel("WORLD");
		}
	}
	
	IEnumerator loosertrack8 (){
		
		endofracetext.text = "Concentrate all race next time.";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		PlayerPrefs.Save();
		Application.LoadLevel("Cowdenbeath");
	}
	
	IEnumerator winnertrack9 (){
		positions.collider.enabled = false;
		StopCoroutine ("loosertrack9");  

		endofracetext.text = "World Champion 2016!!!!";
		fireworks.SetActive(true);
	
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);

		if(added){
			WorldA++;
			added = false;
			PlayerPrefs.SetInt (WorldKey, WorldB + WorldA);
			PlayerPrefs.Save ();
		Application.LoadLevel("BelleVue");
		}
	}
	
	IEnumerator loosertrack9 (){
		
		endofracetext.text = "That gold roof should have been mine!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		PlayerPrefs.Save();
		Application.LoadLevel("WORLD");
	}
	
	/// <summary>
	/// Final career win: after the ending it resets the stored level to 1 and saves, then adds to
	/// the National count and loads the completion scene.
	/// </summary>
	IEnumerator winnertrack10 (){
		
		StopCoroutine ("loosertrack10");  
		positions.collider.enabled = false;
		endofracetext.text = "National Points 2016 Champion";

		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		levelB = 1;
		PlayerPrefs.SetInt(levelKey, levelB);
		PlayerPrefs.Save ();

		if(added){
			NationalA++;
			added = false;
			PlayerPrefs.SetInt (NationalKey, NationalB + NationalA);
			PlayerPrefs.Save ();
		Application.LoadLevel("FoneCompleteScreen");
		}
	}

	
	IEnumerator loosertrack10 (){
		
		endofracetext.text = "Dont throw your phone!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		PlayerPrefs.Save();
		Application.LoadLevel("BelleVue");
	}

	/// <summary>
	/// Mode 2 win: waits fifteen seconds instead of eight and always returns to the main menu, with
	/// no saved progress.
	/// </summary>
	IEnumerator winnertrack999 (){
		positions.collider.enabled = false;
		endofracetext.text = "Well done, waiting for the others to finish.";
		
		StopCoroutine ("loosertrack999");  
		yield return new WaitForSeconds(15f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
	

	/// <summary>
	/// Mode 3 win pattern for ids 101 to 110: fireworks, an eight second wait, then the next scene
	/// in the challenge. The banner counts the wins from 1 to 10, and that order does not follow
	/// the numeric order of the ids.
	/// </summary>
	IEnumerator winnertrack103 (){
		positions.collider.enabled = false;
		endofracetext.text = "Well done, 9 to go!";
		StopCoroutine ("loosertrack103");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Venray");
	}
	
	/// <summary>
	/// Every mode 3 loss ends the challenge by going back to the main menu after nine seconds.
	/// </summary>
	IEnumerator loosertrack103 (){
		
		endofracetext.text = "Unlucky!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}

	IEnumerator winnertrack102 (){
		positions.collider.enabled = false;
		endofracetext.text = "Congratulations, this isn't going to be easy!";
		StopCoroutine ("loosertrack102");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("BelleVue");
	}
	
	IEnumerator loosertrack102 (){
		
		endofracetext.text = "Oh dear!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}

	IEnumerator winnertrack110 (){
		positions.collider.enabled = false;
		endofracetext.text = "Well done, that will be 3 wins!";
		StopCoroutine ("loosertrack110");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Ipswich");
	}
	
	IEnumerator loosertrack110 (){
		
		endofracetext.text = "Eeee that was messy!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
	IEnumerator winnertrack104 (){
		positions.collider.enabled = false;
		endofracetext.text = "Keep going! That's 4 in a row!";
		StopCoroutine ("loosertrack104");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("KingsLynn");
	}
	
	IEnumerator loosertrack104 (){
		
		endofracetext.text = "Arrgghh, unlucky";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
	
	IEnumerator winnertrack105 (){
		positions.collider.enabled = false;
		endofracetext.text = "5 wins... Feeling nervous?";
		StopCoroutine ("loosertrack105");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Skegness");
	}
	
	IEnumerator loosertrack105 (){
		
		endofracetext.text = "Oh no! You didn't make it";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
	
	IEnumerator winnertrack107 (){
		positions.collider.enabled = false;
		endofracetext.text = "6 wins! Looking good!";
		StopCoroutine ("loosertrack107");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Sheffield");
	}
	
	IEnumerator loosertrack107 (){
		
		endofracetext.text = "Ooops, I bet you hate me!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
		IEnumerator winnertrack101 (){
		positions.collider.enabled = false;
		endofracetext.text = "Your fingers are twitching abit now! 7 wins!";
		StopCoroutine ("loosertrack101");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Cowdenbeath");
	}
	
	IEnumerator loosertrack101 (){
		
		endofracetext.text = "I bet you wish you hadn't started this mode!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
	
	IEnumerator winnertrack108 (){
		positions.collider.enabled = false;
		endofracetext.text = "8 Wins, 2 to go! Keep calm!";
		StopCoroutine ("loosertrack108");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Coventry");
	}
	
	IEnumerator loosertrack108 (){
		
		endofracetext.text = "Stop swearing! I can hear you!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
	
	IEnumerator winnertrack109 (){
		positions.collider.enabled = false;
		endofracetext.text = "9 Wins! Good luck, one to go!";
		StopCoroutine ("loosertrack109");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("Birmingham");
	}
	
	IEnumerator loosertrack109 (){
		
		endofracetext.text = "Please dont blame your phone!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
	

	/// <summary>
	/// Tenth mode 3 win: adds one to the Silverstreak count under the added guard and loads the
	/// second completion scene.
	/// </summary>
	IEnumerator winnertrack106 (){
		positions.collider.enabled = false;
		endofracetext.text = "Amazing consistency, well done you have done it! 10 wins";
		StopCoroutine ("loosertrack106");  
		fireworks.SetActive(true);
		yield return new WaitForSeconds(8f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);

		if(added){
			SilverstreakA++;
			added = false;
			PlayerPrefs.SetInt (SilverstreakKey, SilverstreakB + SilverstreakA);
			PlayerPrefs.Save ();
		Application.LoadLevel("FoneCompleteScreen2");
		}
	}
	
	IEnumerator loosertrack106 (){
		
		endofracetext.text = "Oh my god! So close. Dont smash ya phone!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}
	
	
	/// <summary>
	/// Mode 2 loss: waits sixteen seconds, one more than the win, then returns to the main menu.
	/// </summary>
	IEnumerator loosertrack999 (){
		
		endofracetext.text = "Race over, waiting for the rest to finish.";
		yield return new WaitForSeconds(16f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}

	/// <summary>
	/// Streak win: adds one to the consecutive-win count, updates the record if it is beaten, and
	/// reloads WorldsInARow for the next race.
	/// </summary>
	IEnumerator winnertrack323 (){
		positions.collider.enabled = false;
		endofracetext.text = "Well done, keep going!";
		StopCoroutine ("loosertrack323");  

		
		yield return new WaitForSeconds(8f);
		// Unlike the other endings, the canvas is left active here. Only the car collection and
		// fake GUI are hidden.
		CarCollection.SetActive (false);
		fakegui.SetActive(false);
		juststarted = 1;
		// Written with SetFloat, and saved by the Save calls below only when the added block or
		// the record branch runs.
		PlayerPrefs.SetFloat ("juststarted", juststarted);

		// RowA came from PlayerPrefs in Start. For example, a stored 4 becomes 5 and is written
		// back as 0 + 5.
		if(added){
			RowA++;
			added = false;
			PlayerPrefs.SetInt (RowKey, RowB + RowA);
			PlayerPrefs.Save ();
		}

		// Compared after the increment. With Row 5 and RecordA 4, the record becomes 5. With
		// RecordA 5 or more it stays unchanged. Both branches load the same scene.
		if (RowA > RecordA){
			PlayerPrefs.SetInt (RecordKey, RowA);
			PlayerPrefs.Save ();
			Application.LoadLevel("WorldsInARow");
		}else{
		Application.LoadLevel("WorldsInARow");
		}
	}
	
	/// <summary>
	/// Streak loss: shows the saved consecutive-win count and goes to the main menu. The counter is
	/// not changed here.
	/// </summary>
	IEnumerator loosertrack323 (){
		
		endofracetext.text = PlayerPrefs.GetInt(RowKey) + " Wins, Better luck next time!";
		yield return new WaitForSeconds(9f);
		CarCollection.SetActive (false);
		canvas.SetActive (false);
		fakegui.SetActive(false);
		Application.LoadLevel("SUmainmenu");
	}


	/// <summary>
	/// Evaluates every branch on every frame, with no else chain, so the chosen coroutine is
	/// started again on each frame while its condition holds.
	/// </summary>
	void Update(){
		
		// Read fresh each frame, so the start and end tests use the current lap count.
		distance = playercar.GetComponent <LapCounter> ().lap;
		// Looked up each frame on the positions object, since the positions1F1 field is never
		// assigned.
		leader = positions.GetComponent<positions1F1>().first;
		
		// Start messages are limited to frames where the lap is 0 or less, the player is not first
		// and showonce is still set.
		if(circuitid == 1 && !leader && showonce && distance <= 0){
			StartCoroutine(racestart1());	
		}	
		
		if(circuitid == 2 && !leader && showonce && distance <= 0){		
			StartCoroutine(racestart2());				
		}
		
		if(circuitid == 3 && !leader && showonce && distance <= 0){
			StartCoroutine(racestart3());				
		}
		
		if(circuitid == 4 && !leader && showonce && distance <= 0){
			StartCoroutine(racestart4());				
		}
		
		if(circuitid == 5 && !leader && showonce && distance <= 0){
			StartCoroutine(racestart5());				
		}
		
		if(circuitid == 6 && !leader && showonce && distance <= 0){
			StartCoroutine(racestart6());				
		}
		
		if(circuitid == 7 && !leader && showonce && distance <= 0){
			StartCoroutine(racestart7());				
		}

	if(circuitid == 8 && !leader && showonce && distance <= 0){
			StartCoroutine(racestart8());				
		}

	if(circuitid == 9 && !leader && showonce && distance <= 0){
		StartCoroutine(racestart9());				
	}

	if(circuitid == 10 && !leader && showonce && distance <= 0){
		StartCoroutine(racestart10());				
	}

		if(circuitid == 323 && !leader && showonce && distance <= 0){
			StartCoroutine(racestart323());				
		}

			// The mode 2 banner does not check leader, unlike the career start checks above.
			if(circuitid == 999 && showonce && distance <= 0){
				StartCoroutine(singlerace1());				
			}


		// End of race: reaching totaldistance sends first place to the winner coroutine and any
		// other position to the loser coroutine.
		if(circuitid == 999 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack999());	
		}
		
		if(circuitid == 999 && !leader && distance >= totaldistance){			
			// Losers are started by name so that the matching winner's StopCoroutine call can find
			// and stop them.
			StartCoroutine("loosertrack999");				
		}

		if(circuitid == 323 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack323());	
		}
		
		if(circuitid == 323 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack323");				
		}

		if(circuitid == 1 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack1());	
		}
		
		if(circuitid == 1 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack1");				
		}
		
		if(circuitid == 2 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack2());
		}
		
		if(circuitid == 2 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack2");				
		}
		
		if(circuitid == 3 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack3());
		}

		
		if(circuitid == 3 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack3");				
		}
		
		if(circuitid == 4 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack4());
		}
		
		if(circuitid == 4 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack4");				
		}
		
		if(circuitid == 5 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack5());
		}
		
		if(circuitid == 5 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack5");				
		}
		
		if(circuitid == 6 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack6());
		}
		
		if(circuitid == 6 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack6");				
		}
		
		if(circuitid == 7 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack7());
		}
		
		if(circuitid == 7 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack7");				
		}
		
		if(circuitid == 8 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack8());
		}
		
		if(circuitid == 8 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack8");				
		}
		
		if(circuitid == 9 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack9());
		}
		
		if(circuitid == 9 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack9");				
		}
		
		if(circuitid == 10 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack10());
		}
		
		if(circuitid == 10 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack10");				
		}


		// Mode 3 ids from 101 to 110 follow the same pattern as the career ids, with losses going
		// to the main menu.
		if(circuitid == 103 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack103());
		}
		
		if(circuitid == 103 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack103");				
		}

		if(circuitid == 102 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack102());
		}
		
		if(circuitid == 102 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack102");				
		}

		if(circuitid == 110 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack110());
		}
		
		if(circuitid == 110 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack110");				
		}

		if(circuitid == 104 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack104());
		}
		
		if(circuitid == 104 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack104");				
		}

		if(circuitid == 105 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack105());
		}
		
		if(circuitid == 105 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack105");				
		}

		if(circuitid == 107 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack107());
		}
		
		if(circuitid == 107 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack107");				
		}

			if(circuitid == 101 && leader && distance >= totaldistance){
				StartCoroutine(winnertrack101());
			}
			
			if(circuitid == 101 && !leader && distance >= totaldistance){			
				StartCoroutine("loosertrack101");				
			}

			if(circuitid == 108 && leader && distance >= totaldistance){
				StartCoroutine(winnertrack108());
			}
			
			if(circuitid == 108 && !leader && distance >= totaldistance){			
				StartCoroutine("loosertrack108");				
			}


		if(circuitid == 109 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack109());
		}
		
		if(circuitid == 109 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack109");				
		}

		if(circuitid == 106 && leader && distance >= totaldistance){
			StartCoroutine(winnertrack106());
		}
		
		if(circuitid == 106 && !leader && distance >= totaldistance){			
			StartCoroutine("loosertrack106");				
		}
		



	}
	
	
}
