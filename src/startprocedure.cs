/*
 * Runs up to three start sequences on one timer that begins at -8, so every countdown starts eight
 * seconds after Start. gradedstart releases colour groups with "Go" messages a second apart. allgo
 * first cycles four cameras for two seconds each, then counts down to a single Go. allgofireworks
 * counts down with fireworks on. Each enabled mode adds deltaTime to timeLeft, so with two enabled
 * the timer runs twice as fast. Thresholds are cumulative and checked in order, so the last one
 * reached decides the text each frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class startprocedure : MonoBehaviour 
{	
	public Text timescreen; 
	public float timeLeft;
	public GameObject bleep; 
	public GameObject fireworks; 
	/// <summary>
	/// This is on by default, so a scene gets the graded start unless it is cleared in the
	/// Inspector.
	/// </summary>
	public bool gradedstart = true; 
	public bool endcountdown = true; 
	public Camera camera1;
	public Camera camera2;
	public Camera camera3;
	public Camera camera4;
	
	private AudioSource audio;
	public bool allgo; 
	public bool allgofireworks;

	void Start()
	{		
		audio = GetComponent<AudioSource>();
		timeLeft = -8;
		bleep.SetActive(false);
	}


	void Update()
	{
		if(gradedstart == true)
		{
			timeLeft += Time.deltaTime;

			// At timeLeft 6.4 the blocks for 0 through 6 all run, and "Yellows Go!" in yellow is
			// what remains. Colour is set only on some steps, so "4" to "1" stay red.
			if(timeLeft >= 0)
			{
				timescreen.color = Color.red;
				timescreen.text = "5";
				bleep.SetActive(true);
			}
			
			if(timeLeft >= 1)
			{
				timescreen.text = "4";
				bleep.SetActive(true);

			}	
			
			if(timeLeft >= 2)
			{
				timescreen.text = "3";
				bleep.SetActive(true);
			}	
			
			if(timeLeft >= 3)
			{
				timescreen.text = "2";
				bleep.SetActive(true);
			}	
			
			if(timeLeft >= 4)
			{			
				timescreen.text = "1";	
				bleep.SetActive(true);	
			}	


			if(timeLeft >= 5)
			{			
				timescreen.color = Color.white;
				timescreen.text = "Whites Go!";	
				bleep.SetActive(true);	
			}	
			
			if(timeLeft >= 6)
			{			
				timescreen.color = Color.yellow;
				timescreen.text = "Yellows Go!";	
				bleep.SetActive(true);	
			}	
			
			if(timeLeft >= 7)
			{			
				timescreen.color = Color.blue;
				timescreen.text = "Blues Go!";	
				bleep.SetActive(true);	
			}	
			
			if(timeLeft >= 8)
			{			
				timescreen.color = Color.red;
				timescreen.text = "Reds Go!";	
				bleep.SetActive(true);	
			}	

			if(timeLeft >= 9)
			{			
				timescreen.color = Color.red;
				timescreen.text = "Superstars Go!";	
				bleep.SetActive(true);	
			}	
			
			// This mode never switches itself off, so from 9.5 on the text is cleared every frame.
			if(timeLeft >= 9.5)
			{						
				timescreen.text = string.Empty;
				bleep.SetActive(false);	
			}	
		}


		if(allgo == true)
		{
			timeLeft = timeLeft + Time.deltaTime;

			// This is true from the start value, so camera1 shows from -8 to -6, then camera2,
			// camera3 and camera4 for two seconds each. From 0 all four are off.
			if(timeLeft >= -8)
			{
				camera1.camera.enabled = true;
				camera2.camera.enabled = false;
				camera3.camera.enabled = false;
				camera4.camera.enabled = false;
			}

			if(timeLeft >= -6)
			{
				camera2.camera.enabled = true;
				camera1.camera.enabled = false;
				camera3.camera.enabled = false;
				camera4.camera.enabled = false;
			}

			if(timeLeft >= -4)
			{
				camera3.camera.enabled = true;
				camera1.camera.enabled = false;
				camera2.camera.enabled = false;
				camera4.camera.enabled = false;
			}

			if(timeLeft >= -2)
			{
				camera4.camera.enabled = true;
				camera1.camera.enabled = false;
				camera2.camera.enabled = false;
				camera3.camera.enabled = false;
			}

			if(timeLeft >= 0)
			{
				camera1.camera.enabled = false;
				camera2.camera.enabled = false;
				camera3.camera.enabled = false;
				camera4.camera.enabled = false;
			}

			if(timeLeft >= 0 && endcountdown == true)
			{
				timescreen.color = Color.red;
				timescreen.text = "5";
				bleep.SetActive(true);
			}
			
			if(timeLeft >= 1 && endcountdown == true)
			{
				timescreen.text = "4";
				bleep.SetActive(true);
			}	
			
			if(timeLeft >= 2 && endcountdown == true)
			{
				timescreen.text = "3";
				bleep.SetActive(true);
			}	
			
			if(timeLeft >= 3 && endcountdown == true)
			{
				timescreen.text = "2";
				bleep.SetActive(true);
			}	
			
			if(timeLeft >= 4 && endcountdown == true)
			{			
				timescreen.text = "1";	
				bleep.SetActive(true);	
			}	


			if(timeLeft >= 5 && endcountdown == true)
			{			
				timescreen.color = Color.green;
				timescreen.text = "Go!";	
				bleep.SetActive(true);	
			}	
			
			
			
			// Clearing endcountdown stops the countdown blocks, so the text stays empty after 6.
			// The cameras stay off because timeLeft keeps rising.
			if(timeLeft >= 6 && endcountdown == true)
			{						
				timescreen.text = string.Empty;
				bleep.SetActive(false);	
				endcountdown = false;
			}	
		}
		

		if(allgofireworks == true)	
		{
			timeLeft += Time.deltaTime;
			
			if(timeLeft >= 0)
			{
				timescreen.color = Color.green;
				timescreen.text = "5";
				bleep.SetActive(true);					
				fireworks.SetActive(true);
			}
			
			if(timeLeft >= 1)
			{
				timescreen.text = "4";
				bleep.SetActive(true);	
				fireworks.SetActive(true);
			}	
			
			if(timeLeft >= 2)
			{
				timescreen.text = "3";
				bleep.SetActive(true);	
				fireworks.SetActive(true);
			}	
			
			if(timeLeft >= 3)
			{
				timescreen.text = "2";
				bleep.SetActive(true);	
				fireworks.SetActive(true);
			}	
			
			if(timeLeft >= 4)
			{			
				timescreen.text = "1";	
				bleep.SetActive(true);		
				fireworks.SetActive(true);			
			}	


			if(timeLeft >= 5)
			{			
				timescreen.color = Color.white;
				timescreen.text = "Go!";	
				bleep.SetActive(true);	
				fireworks.SetActive(true);
			}	
			
			// The fireworks stay active from 0 until 5.5, half a second after Go.
			if(timeLeft >= 5.5)
			{						
				timescreen.text = string.Empty;
				bleep.SetActive(false);	
				fireworks.SetActive(false);
			}	
		}	
		
	}	
			
}
