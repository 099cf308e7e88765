// The start: plays the host for one career race on circuit 1. It builds the race scene, drives
// each car round the track on its own lap time in frames of a fixed length, and prints what the
// player is shown, until the race asks for the next level.
using System;
using UnityEngine;
using UnityEngine.UI;

const float Frame = 0.05f;
const float PlayerLapTime = 20;

Host.NewScene();
RaceScene race = new RaceScene(circuitid: 1, totallaps: 3);
string countdown = null, place = null, message = null;
while (Host.LevelAsked == null && Time.timeSinceLevelLoad < 600)
{
    // The player goes when releasecars frees the car; the AI cars when the superstars go.
    bool released = (race.player.rigidbody.constraints & RigidbodyConstraints.FreezePositionX) == 0;
    if (released && !race.positions.playercarF)
        race.Drive(race.player, Frame / PlayerLapTime);
    for (int i = 0; i < race.cars.Length; i++)
        if (race.start.timeLeft >= 9 && race.cars[i].GetComponent<AIcarF1>().enabled)
            race.Drive(race.cars[i], Frame / (PlayerLapTime + 1 + i));
    Host.Frame(Frame);

    Text shown = race.positions.p1position;
    Print(race.start.timescreen.text, ref countdown);
    Print(shown.enabled ? shown.text : null, ref place);
    Print(race.progression.endofracetext.text, ref message);
}
Console.WriteLine("Saved level: " + PlayerPrefs.GetInt("level"));
Console.WriteLine("Level loaded: " + Host.LevelAsked);

static void Print(string text, ref string last)
{
    if (text != last && !string.IsNullOrEmpty(text))
        Console.WriteLine(text);
    last = text;
}
