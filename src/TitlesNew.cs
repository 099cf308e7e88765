/*
 * Shows seven saved counts from PlayerPrefs as bare numbers and picks a password text from the
 * Record count. Start loads each count once into the public int fields, defaulting to 0. Update
 * rewrites the number texts from PlayerPrefs every frame, but it chooses the password from
 * RecordA, the copy taken at Start. A Record change saved during the scene therefore updates its
 * number but not the password until Start runs on a new instance.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public class TitlesNew: MonoBehaviour
{
    public Text European;
    public Text British;
    public Text Scottish;
    public Text Worlds;
    public Text National;
    public Text Record;
    public Text Password;
    public Text Silverstreak;
    /// <summary>
    /// RecordA is the only loaded field that Update reads; the others are set in Start but not used
    /// here.
    /// </summary>
    public int RecordA;
    public int EuropeanA;
    public int BritishA;
    public int ScottishA;
    public int WorldA;
    public int NationalA;
    public int SilverstreakA;

    private String SilverstreakKey = "Silverstreak";
    private String RecordKey = "Record";
    private String EuropeanKey = "European";
    private String BritishKey = "British";
    private String ScottishKey = "Scottish";
    private String WorldKey = "World";
    private String NationalKey = "National";
    void Start()
    {
        RecordA = PlayerPrefs.GetInt(RecordKey, 0);
        EuropeanA = PlayerPrefs.GetInt(EuropeanKey, 0);
        BritishA = PlayerPrefs.GetInt(BritishKey, 0);
        ScottishA = PlayerPrefs.GetInt(ScottishKey, 0);
        WorldA = PlayerPrefs.GetInt(WorldKey, 0);
        NationalA = PlayerPrefs.GetInt(NationalKey, 0);
        SilverstreakA = PlayerPrefs.GetInt(SilverstreakKey, 0);
    }

    void Update()
    {
        // Concatenating with an empty string turns the int into its decimal text.
        European.text = "" + PlayerPrefs.GetInt(EuropeanKey);
        British.text = "" + PlayerPrefs.GetInt(BritishKey);
        Scottish.text = "" + PlayerPrefs.GetInt(ScottishKey);
        Worlds.text = "" + PlayerPrefs.GetInt(WorldKey);
        National.text = "" + PlayerPrefs.GetInt(NationalKey);
        Record.text = "" + PlayerPrefs.GetInt(RecordKey);
        Silverstreak.text = "" + PlayerPrefs.GetInt(SilverstreakKey);

        // These if statements are independent, but their values are exclusive, so at most one
        // matches. For a RecordA of 0, below 0 or above 30, none matches and Password keeps its
        // previous text.
        if (RecordA == 1)
        {
            // For example, with a stored Record of 1, Start sets RecordA to 1 and this first
            // branch sets the password text.
            Password.text = "Amanda";
        }
        if (RecordA == 2)
        {
            Password.text = "Stuart";
        }
        if (RecordA == 3)
        {
            Password.text = "Peter";
        }
        if (RecordA == 4)
        {
            Password.text = "Pauline";
        }
        if (RecordA == 5)
        {
            Password.text = "Rocky";
        }
        if (RecordA == 6)
        {
            Password.text = "Angela";
        }
        if (RecordA == 7)
        {
            Password.text = "Alec";
        }
        if (RecordA == 8)
        {
            Password.text = "Rob";
        }
        if (RecordA == 9)
        {
            Password.text = "Paul";
        }
        if (RecordA == 10)
        {
            Password.text = "Bradley";
        }
        if (RecordA == 11)
        {
            Password.text = "Jordan";
        }
        if (RecordA == 12)
        {
            Password.text = "Danny";
        }
        if (RecordA == 13)
        {
            Password.text = "Callum";
        }
        if (RecordA == 14)
        {
            Password.text = "Samantha";
        }
        if (RecordA == 15)
        {
            Password.text = "Phoebe";
        }
        if (RecordA == 16)
        {
            Password.text = "John";
        }
        if (RecordA == 17)
        {
            Password.text = "Lee";
        }
        if (RecordA == 18)
        {
            Password.text = "Luke";
        }
        if (RecordA == 19)
        {
            Password.text = "Chris";
        }
        if (RecordA == 20)
        {
            Password.text = "Helen";
        }
        if (RecordA == 21)
        {
            Password.text = "Dario";
        }
        if (RecordA == 22)
        {
            Password.text = "Alan";
        }
        if (RecordA == 23)
        {
            Password.text = "Nigel";
        }
        if (RecordA == 24)
        {
            Password.text = "Jenson";
        }
        if (RecordA == 25)
        {
            Password.text = "Colin";
        }
        if (RecordA == 26)
        {
            Password.text = "Frank";
        }
        if (RecordA == 27)
        {
            Password.text = "Ron";
        }
        if (RecordA == 28)
        {
            Password.text = "Mick";
        }
        if (RecordA == 29)
        {
            Password.text = "Really! Stop!";
        }
        if (RecordA == 30)
        {
            // 30 is the highest Record value handled, and it shows a completion message instead of
            // a name.
            Password.text = "COMPLETED";
        }
    }

}
