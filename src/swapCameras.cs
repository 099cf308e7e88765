/*
 * Chooses the player's view from a saved number. All four cameras stay off for the first four
 * seconds after the level loads. Then the block matching Cameranumber enables one camera and shows
 * either the car's cockpit interior parts or its exterior parts. The choice is written back to
 * PlayerPrefs "camera" every frame, so it carries into later loads, and Camera() steps to the next
 * view.
 */
using UnityEngine;

public class swapCameras : MonoBehaviour 
{

	public Camera ChaseCamera;
	public Camera RCCamera;
	public Camera CockpitCamera;
	public Camera TopDownCamera;
	public GameObject Changecamera;
	public float Cameranumber = 1;	
	public GameObject cpitmesh;
	public GameObject steercolumn;
	public GameObject insideroof;
	public GameObject swheel;
	public GameObject cpitpanel;
	public GameObject axelandseat;
	public GameObject driverandshocks;
	public GameObject wing;
	

	void Start () 
	{
		// Defaults to 2, which enables ChaseCamera, when nothing has been saved.
		Cameranumber = PlayerPrefs.GetFloat("camera", 2f);
	}

	void Update () 
	{	
		// At exactly 4 seconds neither this nor the blocks below match, so the cameras keep their
		// state for that frame.
		if(Time.timeSinceLevelLoad < 4)
		{
			ChaseCamera.camera.active = false;
			RCCamera.camera.active = false;
			CockpitCamera.camera.active = false;
			TopDownCamera.camera.active = false;
		}

		if(Cameranumber == 2 && Time.timeSinceLevelLoad > 4)
		{
			PlayerPrefs.SetFloat("camera", Cameranumber);
			ChaseCamera.camera.active = true;
			RCCamera.camera.active = false;
			CockpitCamera.camera.active = false;
			TopDownCamera.camera.active = false;
			cpitmesh.SetActive(false);
			steercolumn.SetActive(false);						
			insideroof.SetActive(false);
			swheel.SetActive(false);						
			cpitpanel.SetActive(false);	
			axelandseat.SetActive(true);
			driverandshocks.SetActive(true);
			wing.SetActive(true);
		}

		if(Cameranumber == 3 && Time.timeSinceLevelLoad > 4)
		{
			PlayerPrefs.SetFloat("camera", Cameranumber);
			RCCamera.camera.active = true;
			ChaseCamera.camera.active = false;
			CockpitCamera.camera.active = false;
			TopDownCamera.camera.active = false;
			cpitmesh.SetActive(false);
			steercolumn.SetActive(false);						
			insideroof.SetActive(false);
			swheel.SetActive(false);						
			cpitpanel.SetActive(false);	
			axelandseat.SetActive(true);
			driverandshocks.SetActive(true);	
			wing.SetActive(true);	
		}

		// Number 1 is the only case that shows the cockpit meshes and hides the axle, driver and
		// wing.
		if(Cameranumber == 1 && Time.timeSinceLevelLoad > 4)
		{
			PlayerPrefs.SetFloat("camera", Cameranumber);
			CockpitCamera.camera.active = true;
			RCCamera.camera.active = false;
			ChaseCamera.camera.active = false;
			TopDownCamera.camera.active = false;
			cpitmesh.SetActive(true);
			steercolumn.SetActive(true);						
			insideroof.SetActive(true);
			swheel.SetActive(true);						
			cpitpanel.SetActive(true);				
			axelandseat.SetActive(false);
			driverandshocks.SetActive(false);
			wing.SetActive(false);
		}

		if(Cameranumber == 4 && Time.timeSinceLevelLoad > 4)
		{
			PlayerPrefs.SetFloat("camera", Cameranumber);
			CockpitCamera.camera.active = false;
			RCCamera.camera.active = false;
			ChaseCamera.camera.active = false;
			TopDownCamera.camera.active = true;
			cpitmesh.SetActive(false);
			steercolumn.SetActive(false);
			insideroof.SetActive(false);
			swheel.SetActive(false);						
			cpitpanel.SetActive(false);	
			axelandseat.SetActive(true);
			driverandshocks.SetActive(true);
			wing.SetActive(true);
		}
		
		// Wraps any number past 4 back to 1 only after 5 seconds; before that it is kept and no
		// camera block matches it.
		if(Cameranumber >= 5 && Time.timeSinceLevelLoad > 5)
		{
			Cameranumber = 1;
		}
	}
	
	/// <summary>
	/// This only increments, and Update handles the wrap. A press during the first four seconds
	/// still changes which view appears once the cameras switch on.
	/// </summary>
	public void Camera()
	{		
		Cameranumber ++;					
    }

}
