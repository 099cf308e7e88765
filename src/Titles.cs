/*
 * Shows six title counts stored in PlayerPrefs as labelled UI texts, reading each key afresh every
 * frame so newly saved values appear at once. Start copies the same values into the public int
 * fields, defaulting to 0 when a key is missing, and Update does not read those fields.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class Titles: MonoBehaviour
{
    public Text European;
    public Text British;
    public Text UK;
    public Text Fig8;
    public Text Worlds;
    public Text National;
    public int EuropeanA;
    public int BritishA;
    public int UkA;
    public int Fig8A;
    public int WorldA;
    public int NationalA;

    private String EuropeanKey = "European";
    private String BritishKey = "British";
    private String UkKey = "Uk";
    private String Fig8Key = "Fig8";
    private String WorldKey = "World";
    private String NationalKey = "National";

    void Start()
    {
        EuropeanA = PlayerPrefs.GetInt(EuropeanKey, 0);
        BritishA = PlayerPrefs.GetInt(BritishKey, 0);
        UkA = PlayerPrefs.GetInt(UkKey, 0);
        Fig8A = PlayerPrefs.GetInt(Fig8Key, 0);
        WorldA = PlayerPrefs.GetInt(WorldKey, 0);
        NationalA = PlayerPrefs.GetInt(NationalKey, 0);
    }



    void Update()
    {
        // GetInt without a default returns 0 for an absent key, so a player with nothing saved
        // sees zeros.
        European.text = "Europeans  "+PlayerPrefs.GetInt(EuropeanKey);
        British.text = "British  " + PlayerPrefs.GetInt(BritishKey);
        UK.text = "UK Opens  " + PlayerPrefs.GetInt(UkKey);
        Fig8.text = "Fig 8 Worlds  " + PlayerPrefs.GetInt(Fig8Key);
        Worlds.text = "World Championships  " + PlayerPrefs.GetInt(WorldKey);
        National.text = "National's  "+PlayerPrefs.GetInt(NationalKey);
        
    }   
}
