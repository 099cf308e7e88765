/*
 * Menu actions that store a race mode in PlayerPrefs under "singleracesave" and then load a scene.
 * The ten track buttons store 2. SilverStreak stores 3 and loads Stoke. HowMany stores 4, also
 * resets "Row" to 0 and loads WorldsInARow. testtrack and MainMenu load their scenes without
 * writing any preference.
 */
using UnityEngine;

public class singleraceIDchange : MonoBehaviour 
{
	 
	/// <summary>
	/// This field only mirrors the last value written; the saved preference is what outlasts the
	/// scene load.
	/// </summary>
	public float singlerace;
	
	public void Sheffield()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("Sheffield");
    }	

	public void Venray()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("Venray");
    }

	public void Stoke()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("Stoke");
    }

	public void Ipswich()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("Ipswich");
    }
	
	public void KingsLynn()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("KingsLynn");
    }

	public void Birmingham()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("Birmingham");
    }
	
	public void Skegness()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("Skegness");
    }
	
	public void Cowndenbeath()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		// The scene string, not the method name, must match a scene in the build settings.
		Application.LoadLevel("Cowdenbeath");
    }
	
	public void Coventry()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("Coventry");
    }
	
	public void BelleVue()
	{
		singlerace = 2;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("BelleVue");
    }
	
	public void HowMany()
	{
		singlerace = 4;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		PlayerPrefs.SetFloat("Row", 0);
		Application.LoadLevel("WorldsInARow");
    }
	
	public void SilverStreak()
	{
		singlerace = 3;
		PlayerPrefs.SetFloat("singleracesave", singlerace);
		Application.LoadLevel("Stoke");
    }	
	
	public void testtrack()
	{		
		Application.LoadLevel("testscene");
    }	
	
	public void MainMenu()
	{
		Application.LoadLevel("SUmainmenu");
    }
}
