/*
 * Tracks race progress for the player and twelve AI cars. Each physics step it marks any car whose
 * lap count has reached the total. For those cars it stops AI driving, and it drives the
 * laps-to-go banners and the finish camera from the player's count. It then copies fresh counts
 * from each car's lap counter component. When the player passes through this object's trigger, it
 * ranks all thirteen cars by the copied counts. It shows the player's place for four seconds, then
 * parks the stored position at 99 unless a finish is recorded.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Linq; 
using System.Collections.Generic;

public class positions1F1 : MonoBehaviour 
{		
	public Text p1position;			

	public float car1lap;
	public float car2lap;
	public float car3lap;
	public float car4lap;
	public float car5lap;
	public float car6lap;
	public float car7lap;	
	public float car8lap;
	public float car9lap;
	public float car10lap;
	public float car11lap;
	public float car12lap;
	public float playerlap;
	public float totallaps;
	public float reset;

	public float positionP1;

	private LapCounter LapCounter;
	private LapCounterAI LapCounterAI;

	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	public GameObject car9;
	public GameObject car10;
	public GameObject car11;
	public GameObject car12;
	public GameObject player;

	public GUITexture togo5;
	public GUITexture togo4;
	public GUITexture togo3;
	public GUITexture togo2;
	public GUITexture lastlap;
	public GUITexture checkered;
	public float lapstogo;
	public GameObject cheer;
	public Camera finishcamera;
	public GameObject CameraChange;

	public bool first;
	public bool finished;
	public bool playercarF;
	public bool car1f;
	public bool car2f;
	public bool car3f;
	public bool car4f;
	public bool car5f;
	public bool car6f;
	public bool car7f;
	public bool car8f;
	public bool car9f;
	public bool car10f;
	public bool car11f;
	public bool car12f;
	public GameObject pauseobj; 
		
		public void Awake()
		{ 

			CameraChange = GameObject.Find("Canvas/CameraChange");	
			pauseobj = GameObject.Find("Canvas/Pause");

			// Scales the Inspector total by 4 so it can be compared with the lap fields, and the
			// banner thresholds below step by 4 to match. With a total of 6, totallaps becomes 24
			// and the first banner shows at lapstogo 20.
			totallaps = totallaps * 4;
		}

	/// <summary>
	/// Once the four seconds pass, 99 makes positionP1 differ from 1, so `first` turns false on the
	/// next step unless finished is set.
	/// </summary>
	IEnumerator resetback() 
	{
		p1position.enabled = true;
		yield return new WaitForSeconds(4);
		p1position.enabled = false;

		if(finished == false)
		{
			positionP1 = 99;
		}
	}

	/// <summary>
	/// Keeps the finish position visible for 21 seconds in all.
	/// </summary>
	IEnumerator endofrace() 
	{
		p1position.enabled = true;
		yield return new WaitForSeconds(1);
		yield return new WaitForSeconds(20);
		p1position.enabled = false;
	}



	public void FixedUpdate()
	{		
		// The lap fields are refreshed at the end of this method, so this and the checks below use
		// the previous step's counts.
		lapstogo = totallaps - playerlap;

		// The player is given first place only if no AI finish flag had been set before this
		// step's AI checks.
		if(playercarF && car1f == false && car2f == false && car3f == false && car4f == false && car5f == false && car6f == false && car7f == false && car8f == false && car9f == false && car10f == false && car11f == false && car12f == false)
		{
			positionP1 = 1;
		}

		// This runs on every step while the condition holds, so each step starts another endofrace
		// coroutine and sets the drag and flags again.
		if(playerlap >= totallaps)
		{
			pauseobj.SetActive(false);
			playercarF = true;
			cheer.SetActive(true);
			finished = true;
			player.GetComponent<Rigidbody>().drag = 2.1f;
			StartCoroutine(endofrace());
		}


		// These are exact matches, so each banner switches only on a step where lapstogo equals
		// that value. The previous banner is hidden as the next one shows.
		if(lapstogo == 20)
		{
			togo5.active = true;
		}

		if(lapstogo == 16)
		{
			togo5.active = false;
			togo4.active = true;
		}

		if(lapstogo == 12)
		{
			togo3.active = true;
			togo4.active = false;
		}

		if(lapstogo == 8)
		{
			togo3.active = false;
			togo2.active = true;
		}

		if(lapstogo == 4)
		{
			togo2.active = false;
			lastlap.active = true;
		}

		// Below zero also covers a count that overshoots the total.
		if(lapstogo <= 0)
		{
			lastlap.active = false;
			checkered.active = true;
			finishcamera.camera.enabled = true;
			CameraChange.SetActive(false);
		}


		if(positionP1 == 1)
		{
			first = true;
		}
		else
		{
			first = false;
		}

		// Each AI block latches its finish flag, shows the cheer object and disables that car's AI
		// and respawn components. Nothing here clears the flags.
		if(car1lap >= totallaps)
		{
			car1f = true;
			finished = true;
			cheer.SetActive(true);
			car1.GetComponent<AIcarF1>().enabled = false;
			car1.GetComponent<RespawnaidragforceFone>().enabled = false;
		}

		if(car2lap >= totallaps)
		{
			car2f = true;
			cheer.SetActive(true);
			car2.GetComponent<AIcarF1>().enabled = false;
			car2.GetComponent<RespawnaidragforceFone>().enabled = false;
		}

		if(car3lap >= totallaps)
		{
			car3f = true;
			cheer.SetActive(true);
			car3.GetComponent<AIcarF1>().enabled = false;
			car3.GetComponent<RespawnaidragforceFone>().enabled = false;
		}


		if(car4lap >= totallaps)
		{
			car4f = true;
			cheer.SetActive(true);
			car4.GetComponent<AIcarF1>().enabled = false;
			car4.GetComponent<RespawnaidragforceFone>().enabled = false;
		}


		if(car5lap >= totallaps)
		{
			car5f = true;
			cheer.SetActive(true);
			car5.GetComponent<AIcarF1>().enabled = false;
			car5.GetComponent<RespawnaidragforceFone>().enabled = false;
		}


		if(car6lap >= totallaps)
		{
			car6f = true;
			cheer.SetActive(true);
			car6.GetComponent<AIcarF1>().enabled = false;
			car6.GetComponent<RespawnaidragforceFone>().enabled = false;
		}


		if(car7lap >= totallaps)
		{
			car7f = true;
			cheer.SetActive(true);
			car7.GetComponent<AIcarF1>().enabled = false;
			car7.GetComponent<RespawnaidragforceFone>().enabled = false;
		}



		if(car8lap >= totallaps)
		{
			car8f = true;
			cheer.SetActive(true);
			car8.GetComponent<AIcarF1>().enabled = false;
			car8.GetComponent<RespawnaidragforceFone>().enabled = false;
		}


		if(car9lap >= totallaps)
		{
			car9f = true;
			cheer.SetActive(true);
			car9.GetComponent<AIcarF1>().enabled = false;
			car9.GetComponent<RespawnaidragforceFone>().enabled = false;
		}



		if(car10lap >= totallaps)
		{
			car10f = true;
			cheer.SetActive(true);
			car10.GetComponent<AIcarF1>().enabled = false;
			car10.GetComponent<RespawnaidragforceFone>().enabled = false;
		}



		if(car11lap >= totallaps)
		{
			car11f = true;
			cheer.SetActive(true);
			car11.GetComponent<AIcarF1>().enabled = false;
			car11.GetComponent<RespawnaidragforceFone>().enabled = false;
		}



		if(car12lap >= totallaps)
		{
			car12f = true;
			cheer.SetActive(true);
			car12.GetComponent<AIcarF1>().enabled = false;
			car12.GetComponent<RespawnaidragforceFone>().enabled = false;
		}

		car1lap = car1.GetComponent<LapCounterAI>().lap;
		car2lap = car2.GetComponent<LapCounterAI>().lap;
		car3lap = car3.GetComponent<LapCounterAI>().lap;
		car4lap = car4.GetComponent<LapCounterAI>().lap;
		car5lap = car5.GetComponent<LapCounterAI>().lap;
		car6lap = car6.GetComponent<LapCounterAI>().lap;
		car7lap = car7.GetComponent<LapCounterAI>().lap;
		car8lap = car8.GetComponent<LapCounterAI>().lap;
		car9lap = car9.GetComponent<LapCounterAI>().lap;
		car10lap = car10.GetComponent<LapCounterAI>().lap;
		car11lap = car11.GetComponent<LapCounterAI>().lap;
		car12lap = car12.GetComponent<LapCounterAI>().lap;
		playerlap = player.GetComponent<LapCounter>().lap;
	}





	void OnTriggerEnter (Collider collider)
	{
		// No ranking is done until the player's count exceeds 2.
		if (collider.tag == "Player" && playerlap > 2)
		{						
			// The player is first in this list and OrderBy is a stable sort. On equal counts the
			// player therefore sorts before the tied AI cars and is ranked behind them.
			var list = new List<CarInfo>() {
				new CarInfo(playerlap, player),
				new CarInfo(car1lap, car1),
				new CarInfo(car2lap, car2),
				new CarInfo(car3lap, car3),
				new CarInfo(car4lap, car4),
				new CarInfo(car5lap, car5),
				new CarInfo(car6lap, car6),
				new CarInfo(car7lap, car7),
				new CarInfo(car8lap, car8),
				new CarInfo(car9lap, car9),
				new CarInfo(car10lap, car10),
				new CarInfo(car11lap, car11),				
				new CarInfo(car12lap, car12)
			};


			var sortedList = list.OrderBy(x => x.lap).ToList();						
		
			// Counts down from 13 for each car sorted before the player. If the player alone has
			// the highest count, 12 decrements give 1. If all thirteen are tied, the player is
			// sorted first and gets 13.
			positionP1 = sortedList.Count;

			foreach (var car in sortedList)
			{
				if(car.Car == player)
				{	
					p1position.text = "Pos : " + positionP1;	
					StartCoroutine(resetback());
					break;
				}
				
				positionP1--;
			}
		}		
	}

	/// <summary>
	/// Pairs a lap count with its car, so the sorted list still shows which entry is the player.
	/// </summary>
	public class CarInfo
	{
		public float lap;
		public GameObject Car;
		public CarInfo(float _lap, GameObject _Car)
		{
			lap = _lap;
			Car = _Car;
		}
	}

}
