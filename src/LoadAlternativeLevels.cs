/*
 * Gives UI buttons one public method per scene, each loading its scene by a name string. The names
 * must exactly match scenes in the build. Several differ from their method's name: f1test loads
 * "stockcartest" and challenge loads "cov".
 */
using UnityEngine;


public class LoadAlternativeLevels : MonoBehaviour {

	
	// Update is called once per frame
	void Update () {
	
	}

	public void startcrazyrace() {
		
		Application.LoadLevel ("crazyrace");
	}

		public void f1test() {
		
		Application.LoadLevel ("stockcartest");
	}

		public void challenge() {
		
		Application.LoadLevel ("cov");
	}

		public void cov2() {
		
		Application.LoadLevel ("cov2");
	}

		public void venray() {
		
		Application.LoadLevel ("Venray");
	}
	
	public void venrayRC() {
		
		Application.LoadLevel ("VenrayRC");
	}
	
	public void venrayfone() {
		
		Application.LoadLevel ("VenrayFone");
	}
	
	public void cowdenbeath() {
		
		Application.LoadLevel ("Cowdie");
	}
	
	public void ballymena() {
		
		Application.LoadLevel ("Ballymena");
	}
	
	public void ipswich() {
		
		Application.LoadLevel ("Ipswich");
	}
	
	
	public void specialevent() {
		
		Application.LoadLevel ("CaravanRace");
	}
}
