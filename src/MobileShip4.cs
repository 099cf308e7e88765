/*
 * Fires bullets from touch input while tracking a limited ammo count. A touch that begins on the
 * GUIShoot4 texture spawns a bullet ahead of the ship and pushes it along the ship's forward
 * direction, at most once per 0.15 seconds. Each frame, bulletsleft decides which ammo icons are
 * shown. When the count reaches zero, shooting stops and a coroutine reloads either 3 bullets or,
 * as a one-off bonus, 10.
 */
using UnityEngine;
using System.Collections;

public class MobileShip4 : MonoBehaviour {
	
	public UnityEngine.UI.Text nobullets;
	public GameObject reload1;
	public GameObject loadbullet1;
	public GameObject loadbullet2;
	public GameObject loadbullet3;
	public float shottimer;
	public bool shoot;
	public bool shot;
	public bool bonus;
	public bool reloadbool;
	public bool shootbullet;
	public GameObject bullet;
	public float bulletSpawnPosition = 1f;
	public float bulletSpeed = 1000f;
	public float bulletsleft = 3f;
	public GUITexture shootplayer4;
	public GameObject iconp1;
	public GameObject sound4;
	
	
	void Awake() 
	{
		nobullets.enabled = false;
		// HitTest in Update reads this texture, so the object named GUIShoot4 must exist when
		// Awake runs.
		shootplayer4 = GameObject.Find("GUIShoot4").guiTexture;
	}
	
	void Start () 
	{

	}

	/// <summary>
	/// The three icons come back one per second after a 3 second wait, so a reload takes 5 seconds.
	/// shoot stays false until Update sees bulletsleft equal to 3.
	/// </summary>
	IEnumerator Load3()
	{
		nobullets.enabled = true;
		yield return new WaitForSeconds (3f);
		loadbullet1.SetActive (true);
		yield return new WaitForSeconds (1f);
		loadbullet2.SetActive (true);
		yield return new WaitForSeconds (1f);
		loadbullet3.SetActive (true);
		nobullets.enabled = false;
		bulletsleft = 3;
	}

	/// <summary>
	/// Same timing as Load3, but it sets reloadbool and clears bonus, so the next empty magazine
	/// takes the 3-bullet path.
	/// </summary>
	IEnumerator Load10()
	{
		nobullets.enabled = true;
		yield return new WaitForSeconds (3f);
		loadbullet1.SetActive (true);
		yield return new WaitForSeconds (1f);
		loadbullet2.SetActive (true);
		yield return new WaitForSeconds (1f);
		loadbullet3.SetActive (true);
		nobullets.enabled = false;
		sound4.SetActive (true);
		bulletsleft = 10;
		reloadbool = true;
		bonus = false;
	}
	
	public void Update () 
	{
		// Touches are read once per frame, so each Began phase is seen exactly once.
		shottimer += Time.deltaTime;
		// Firing resets shottimer to 0, so shot turns true again 0.15 seconds later. Between 0.14
		// and 0.15 it keeps its previous value.
		if (shottimer >= .15) 
		{
			shot = true;
		}
		
		if (shottimer <= .14) {
			shot = false;
		}
		
		if (bulletsleft >= 10) 

		{
			iconp1.SetActive(true);
			loadbullet1.SetActive (true);
			loadbullet2.SetActive (true);
			loadbullet3.SetActive (true);
			nobullets.enabled = false;
			shoot = true;
		}
		
		// This is how shooting resumes after Load3.
		if (bulletsleft == 3) 
		{
			iconp1.SetActive(false);
			shoot = true;
		}
		
		// The icons are hidden from the first to the last: with 2 left, with 1 left, and the third
		// one in the firing branch at 0.
		if (bulletsleft == 2) 
		{
			loadbullet1.SetActive (false);
		}
		
		if (bulletsleft == 1) 
		{
			loadbullet2.SetActive (false);
		}
		
		if (shoot) 		{
			foreach (Touch touch in Input.touches) 				{
				if (touch.phase == TouchPhase.Began) 	{
					
					if (shootplayer4.HitTest(touch.position))
					{
						
						if (shot && bulletsleft >= 1) 
						{
							GameObject bullets1 = Instantiate (bullet, transform.position + transform.forward * bulletSpawnPosition, Quaternion.identity) as GameObject;
							bullets1.rigidbody.AddForce (transform.forward * bulletSpeed);
							bulletsleft = bulletsleft - 1;
							shottimer = 0;
							
							// A reload starts only when reloadbool and bonus differ. If both are
							// true or both are false, neither branch runs.
							if (bulletsleft == 0 && reloadbool && !bonus) 
							{
								loadbullet3.SetActive (false);
								shoot = false;
								shootbullet = false;
								StartCoroutine(Load3());
							}
							
							if (bulletsleft == 0 && !reloadbool && bonus) 
							{
								loadbullet3.SetActive (false);
								shoot = false;
								shootbullet = false;
								StartCoroutine(Load10());
							}
							
						}
					}
				}
			}
		}
	}
}
