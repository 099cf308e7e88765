/*
 * Checks the race scripts: the start countdown, car release, camera and track switching, lap and
 * sector counting, race positions, and the career and mode results at the finish. Longer scenarios
 * run in a RaceScene, where Drive moves a car a hundredth of a lap each 0.025 s frame, so laps and
 * positions follow from how many fifths of a lap each car has covered. Timed checks step to just
 * before an expected switch and then past it; LoadsAfter does this for the scene asked for after a
 * finish.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RaceTests : SceneTest
{
    /// <summary>
    /// Holds X, Y and Z position; release must leave only Y held.
    /// </summary>
    const RigidbodyConstraints Frozen = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionY | RigidbodyConstraints.FreezePositionZ;

    /// <summary>Drives a car at speed for some fifths of a lap: a hundredth of a lap a frame.</summary>
    static void Drive(RaceScene race, GameObject car, int fifths)
    {
        // Twenty steps of 0.01 lap make one fifth, so 5 fifths are a lap and 6 fifths 1.2 laps.
        for (int i = 0; i < fifths * 20; i++)
        {
            race.Drive(car, 0.01f);
            Host.Frame(0.025f);
        }
    }

    /// <summary>The level is asked for once the seconds have passed since the finish, not before.</summary>
    static void LoadsAfter(int seconds, string level)
    {
        // For 8 seconds this runs 30 frames of 0.25 s, stopping half a second short, then 2 more
        // frames reach the full 8 s.
        Host.Frame(0.25f, seconds * 4 - 2);
        Assert.Null(Host.LevelAsked);
        Host.Frame(0.25f, 2);
        Assert.Equal(level, Host.LevelAsked);
    }

    [Fact]
    public void StartProcedureCountsDownInEachStyle()
    {
        // Graded start: a red 5 at 8 s, white Whites Go! at 13 s, Superstars Go! at 17 s, and at
        // 17.5 s the text clears and the bleep object hides.
        startprocedure start = Build<startprocedure>();
        Host.Frame(0.5f, 16);
        Assert.Equal(("5", Color.red), (start.timescreen.text, start.timescreen.color));
        Host.Frame(0.5f, 10);
        Assert.Equal(("Whites Go!", Color.white), (start.timescreen.text, start.timescreen.color));
        Host.Frame(0.5f, 8);
        Assert.Equal("Superstars Go!", start.timescreen.text);
        Host.Frame(0.5f);
        Assert.Equal(string.Empty, start.timescreen.text);
        Assert.False(start.bleep.activeSelf);

        Host.NewScene();
        start = Build<startprocedure>();
        start.gradedstart = false;
        start.allgo = true;
        Camera[] flyby = { start.camera1, start.camera2, start.camera3, start.camera4 };
        // Flyby cameras take turns, one at a time: the first on at 0.5 s, the next ones at 2.5,
        // 4.5 and 6.5 s.
        for (int camera = 0; camera < 4; camera++)
        {
            Host.Frame(0.5f, camera == 0 ? 1 : 4);
            Assert.Equal(Enumerable.Range(0, 4).Select(c => c == camera), flyby.Select(c => c.enabled));
        }
        // At 8 s the flyby ends with the countdown at 5; a green Go! follows at 13 s and clears by
        // 14 s.
        Host.Frame(0.5f, 3);
        Assert.Equal("5", start.timescreen.text);
        Assert.DoesNotContain(flyby, c => c.enabled);
        Host.Frame(0.5f, 10);
        Assert.Equal(("Go!", Color.green), (start.timescreen.text, start.timescreen.color));
        Host.Frame(0.5f, 2);
        Assert.Equal(string.Empty, start.timescreen.text);
        Assert.False(start.endcountdown);

        Host.NewScene();
        start = Build<startprocedure>();
        start.gradedstart = false;
        start.allgofireworks = true;
        // With fireworks the 5 at 8 s comes with the fireworks object shown, and both are gone by
        // 13.5 s.
        Host.Frame(0.5f, 16);
        Assert.Equal(("5", true), (start.timescreen.text, start.fireworks.activeSelf));
        Host.Frame(0.5f, 11);
        Assert.Equal((string.Empty, false), (start.timescreen.text, start.fireworks.activeSelf));
    }

    [Fact]
    public void ReleaseFreesXAndZAtTheReleaseTimeJitteringFiveToNine()
    {
        releasecars car = Add<releasecars>();
        Rigidbody body = car.gameObject.AddComponent<Rigidbody>();
        body.constraints = Frozen;
        // A release of 3 lies outside five to nine and stays as set; the constraints must hold
        // through 21 half-second frames, 10.5 s, and change on the 22nd, at 11 s.
        car.release = 3;
        Host.Frame(0.5f, 21);
        Assert.Equal(Frozen, body.constraints);
        Host.Frame(0.5f);
        Assert.Equal(RigidbodyConstraints.FreezePositionY, body.constraints);
        Assert.Equal(3, car.release);

        // A release of 7 must change after one frame, by no more than -0.1 to +0.2.
        car = Add<releasecars>();
        car.release = 7;
        Host.Frame(0.5f);
        Assert.InRange(car.release, 6.9f, 7.2f);
        Assert.NotEqual(7, car.release);
    }

    [Fact]
    public void CamerasShowTheSavedViewAfterFourSecondsAndStepOn()
    {
        // Saved view 3 is the RC camera; no view may show at 3 s, and it must be up by 5 s.
        PlayerPrefs.SetFloat("camera", 3);
        swapCameras cameras = Build<swapCameras>();
        Camera[] views = { cameras.CockpitCamera, cameras.ChaseCamera, cameras.RCCamera, cameras.TopDownCamera };
        Host.Frame(1, 3);
        Assert.DoesNotContain(views, view => view.gameObject.activeSelf);
        Host.Frame(1, 2);
        Assert.Equal(new[] { false, false, true, false }, views.Select(view => view.gameObject.activeSelf));
        // Each press steps one view on: RC to top-down, then top-down wraps to cockpit, which also
        // shows the cockpit mesh and saves 1.
        cameras.Camera();
        Host.Frame(1);
        Assert.Equal(new[] { false, false, false, true }, views.Select(view => view.gameObject.activeSelf));
        cameras.Camera();
        Host.Frame(1, 2);
        Assert.Equal(new[] { true, false, false, false }, views.Select(view => view.gameObject.activeSelf));
        Assert.True(cameras.cpitmesh.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetFloat("camera"));

        Host.NewScene();
        // Starting from top-down, two presses within the first second must still leave the cockpit
        // camera active at 7 s.
        PlayerPrefs.SetFloat("camera", 4);
        cameras = Build<swapCameras>();
        Host.Frame(1);
        cameras.Camera();
        cameras.Camera();
        Host.Frame(1, 6);
        Assert.True(cameras.CockpitCamera.gameObject.activeSelf);
    }

    [Fact]
    public void TrackButtonCyclesThreeVariants()
    {
        swaptracks tracks = Build<swaptracks>();
        GameObject[] variants = { tracks.track1, tracks.track2, tracks.track3 };
        // Each frame must show only the current variant, and three presses wrap back to track1.
        foreach (int shown in new[] { 0, 1, 2 })
        {
            Host.Frame(0.5f);
            Assert.Equal(Enumerable.Range(0, 3).Select(v => v == shown), variants.Select(v => v.activeSelf));
            tracks.track();
        }
        Host.Frame(0.5f, 2);
        Assert.Equal(new[] { true, false, false }, variants.Select(v => v.activeSelf));
    }

    [Fact]
    public void TheLineCountsALapOnlyAfterBothSectors()
    {
        Laps laps = Add<Laps>("Finishline");
        Add<Sector1>("Sector1").Finishline = laps.gameObject;
        Add<Sector2>("Sector2").Finishline = laps.gameObject;
        Collider car = Tagged("car1");
        Host.Frame(0.5f);
        // The first line stay comes before any sector and the second after Sector2 alone; only the
        // third, after both sectors, counts, and the repeated fourth adds nothing.
        foreach (string trigger in new[] { "Finishline", "Sector2", "Finishline", "Sector1", "Finishline", "Finishline" })
            GameObject.Find(trigger).SendMessage(trigger == "Finishline" ? "OnTriggerStay" : "OnTriggerEnter", car);
        Assert.Equal(1, laps.car1lap);
    }

    [Fact]
    public void BangerLapsCountEveryOneOfTwelveCars()
    {
        // Sector and lap flags are public fields named car1sector1 through car12lap, set and read
        // by reflection; cars 5 and 6 are tagged player1 and player2.
        LapsBanger laps = Add<LapsBanger>();
        for (int car = 1; car <= 12; car++)
        {
            typeof(LapsBanger).GetField("car" + car + "sector1").SetValue(laps, true);
            typeof(LapsBanger).GetField("car" + car + "sector2").SetValue(laps, true);
            Collider collider = Tagged(car == 5 ? "player1" : car == 6 ? "player2" : "car" + car);
            // Two stays in a row must still count a single lap for that car.
            laps.gameObject.SendMessage("OnTriggerStay", collider);
            laps.gameObject.SendMessage("OnTriggerStay", collider);
            Assert.Equal(1, typeof(LapsBanger).GetField("car" + car + "lap").GetValue(laps));
        }
    }

    [Fact]
    public void LapCountersAddOnePerSectorAfterTheCheckpointAndCountTheLineOncePastOne()
    {
        // The array's element type is LapCounterAI, so LapCounter must derive from it; both must
        // reach lap 4 from this order of marks.
        foreach (LapCounterAI counter in new[] { Add<LapCounterAI>("ai"), Add<LapCounter>("player") })
        {
            Host.Frame(0.5f);
            foreach (string mark in new[] { "Sector1", "checkpoint", "Sector1", "finishline", "Sector2", "finishline", "Sector3" })
            {
                counter.gameObject.SendMessage(mark == "checkpoint" ? "OnTriggerStay" : "OnTriggerEnter", Tagged(mark));
                Host.Frame(0.5f);
            }
            Assert.Equal(4, counter.lap);
        }
    }

    [Fact]
    public void PositionsShowThePlaceByLapsTheSignsAndTheFinish()
    {
        // The AI car's first 10 fifths must not finish its race, while the 11th must switch off
        // its AI and respawn scripts and show the cheer.
        RaceScene race = new RaceScene(1, 2);
        Host.Frame(0.25f);
        Assert.True(race.positions.togo2.gameObject.activeSelf);
        Drive(race, race.cars[0], 10);
        Assert.False(race.positions.cheer.activeSelf);
        Drive(race, race.cars[0], 1);
        Assert.False(race.cars[0].GetComponent<AIcarF1>().enabled || race.cars[0].GetComponent<RespawnaidragforceFone>().enabled);
        Assert.True(race.positions.cheer.activeSelf);
        // After 6 fifths the player trails the finished AI car; after 11 it has finished behind
        // it, so first stays false.
        Drive(race, race.player, 6);
        Host.Frame(0.25f);
        Assert.Equal("Pos : 2", race.positions.p1position.text);
        Assert.Equal((false, true), (race.positions.togo2.gameObject.activeSelf, race.positions.lastlap.gameObject.activeSelf));
        Drive(race, race.player, 5);
        Host.Frame(0.25f);
        Assert.True(race.positions.checkered.gameObject.activeSelf && race.positions.finishcamera.enabled);
        Assert.Null(GameObject.Find("Canvas/CameraChange"));
        Assert.Equal(2.1f, race.player.rigidbody.drag);
        Assert.False(race.positions.first);
    }

    [Fact]
    public void PositionsShowNothingOnTheFirstCrossingAndPlaceACarThatCrossedTheLineFirstAhead()
    {
        // The player's first fifth shows no position. An AI car given 6 fifths ties the player's
        // total of 6 but crossed first, so it ranks ahead; with 5 the player leads.
        foreach ((int fifths, string place) in new[] { (6, "Pos : 2"), (5, "Pos : 1") })
        {
            Host.NewScene();
            RaceScene race = new RaceScene(1, 2);
            Drive(race, race.player, 1);
            Assert.Null(race.positions.p1position.text);
            Drive(race, race.cars[0], fifths);
            Drive(race, race.player, 5);
            Assert.Equal(place, race.positions.p1position.text);
        }
    }

    [Fact]
    public void ACareerWinSavesTheTitleAndMovesOnAndALossRetriesTheCircuit()
    {
        // European starts at 2 so the win must raise it to 3; the circuit number 6 is saved as the
        // level on the first frame.
        PlayerPrefs.SetInt("European", 2);
        RaceScene race = new RaceScene(6, 1);
        Host.Frame(0.25f);
        Assert.Equal("European Championship 2016 Race, 20 Laps", race.progression.endofracetext.text);
        Assert.Equal(6, PlayerPrefs.GetInt("level"));
        Drive(race, race.player, 6);
        Assert.Equal(("You are the 2016 European Champion!", true), (race.progression.endofracetext.text, race.progression.fireworks.activeSelf));
        LoadsAfter(8, "BRITISH");
        Assert.Equal(3, PlayerPrefs.GetInt("European"));

        Host.NewScene();
        race = new RaceScene(6, 1);
        // The loss waits 11 s and lets the AI car finish first; European must stay at the 3 saved
        // in the first part, which outlasts the new scene.
        Host.Frame(1, 11);
        Drive(race, race.cars[0], 6);
        Drive(race, race.player, 6);
        Assert.Equal("Do you want the red/yellow checks? Go again.", race.progression.endofracetext.text);
        LoadsAfter(9, "Birmingham");
        Assert.Equal(3, PlayerPrefs.GetInt("European"));
    }

    [Theory]
    [InlineData(2f, 1, "Well done, waiting for the others to finish.", "SUmainmenu", 15, 2)]
    [InlineData(3f, 3, "Well done, 9 to go!", "Venray", 8, 2)]
    [InlineData(0f, 323, "Well done, keep going!", "WorldsInARow", 8, 3)]
    public void EachModeSendsAWinWhereItSays(float mode, int circuit, string message, string level, int seconds, int row)
    {
        // Row and Record start at 2: modes 2 and 3 leave them there, while mode 0 on circuit 323
        // raises both to 3.
        PlayerPrefs.SetFloat("singleracesave", mode);
        PlayerPrefs.SetInt("Row", 2);
        PlayerPrefs.SetInt("Record", 2);
        RaceScene race = new RaceScene(circuit, 1);
        Drive(race, race.player, 6);
        Assert.Equal(message, race.progression.endofracetext.text);
        LoadsAfter(seconds, level);
        Assert.Equal((row, row), (PlayerPrefs.GetInt("Row"), PlayerPrefs.GetInt("Record")));
    }

    /// <summary>
    /// Builds a position script's scene with a car on each of its car fields; the watched car
    /// drives 10 units and one other car 20, then the watched car enters the trigger.
    /// </summary>
    static T Rank<T, TAi, TPlayer>(string tag, string watched) where T : MonoBehaviour, new() where TAi : AIcar, new() where TPlayer : AIcar, new()
    {
        Host.NewScene();
        foreach (string place in "1st 2nd 3rd 4th 5th 6th 7th 8th 9th 10th 11th 12th".Split(' '))
            Add<GUITexture>(place);
        T script = Build<T>();
        // Cars are all GameObject fields of T, read by reflection; those named player1 or
        // player2real get the player script and the rest the AI script.
        GameObject[] cars = typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(f => (GameObject)f.GetValue(script)).ToArray();
        foreach (GameObject car in cars)
            if (car.name == "player1" || car.name == "player2real")
                car.AddComponent<TPlayer>();
            else
                car.AddComponent<TAi>();
        Host.Frame(0.25f);
        // After one frame the watched car stands 10 units out and the first other car 20, and two
        // more frames pass before the trigger, so the watched car must be second.
        cars.First(car => car.name == watched).transform.position = new Vector3(10, 0, 0);
        cars.First(car => car.name != watched).transform.position = new Vector3(20, 0, 0);
        Host.Frame(0.25f, 2);
        script.gameObject.SendMessage("OnTriggerEnter", Tagged(tag));
        Assert.Equal("Pos : 2", ((Text)typeof(T).GetFields().First(f => f.FieldType == typeof(Text)).GetValue(script)).text);
        return script;
    }

    [Fact]
    public void PositionOrdersPlaceTheWatchedPlayerByDistanceThenHideThePlace()
    {
        // Select runs each Rank lazily inside the foreach, and Rank opens a new scene, so each
        // place is checked in its own scene before the next is built. Each must still show at 1.5
        // s and be hidden at 2 s.
        foreach (Text place in new Func<Text>[]
        {
            () => Rank<PositionOrderCPlayer1when2player, AIcar, PlayerCar>("player1", "player1").p1position,
            () => Rank<PositionOrderCplayer2, AIcar, PlayerCar>("player2", "player2real").p2position,
            () => Rank<PositionOrderCBangersP1when2player, AIcarBanger, PlayerCarBanger>("player1", "player1").p1position,
            () => Rank<PositionOrderCBangersP2when2player, AIcarBanger, PlayerCarBanger>("player2", "player2real").p2position,
            () => Rank<PositionOrderCStockCar1player, AIcarBanger, PlayerCarFOne>("player1", "player1").p1position,
        }.Select(rank => rank()))
        {
            Host.Frame(0.5f, 3);
            Assert.True(place.enabled);
            Host.Frame(0.5f);
            Assert.False(place.enabled);
        }

        // The one-player banger script must instead remove the 2nd object within 2.5 s.
        Rank<PositionOrderCBangers1player, AIcarBanger, PlayerCarBanger>("player1", "player1");
        Assert.NotNull(GameObject.Find("2nd"));
        Host.Frame(0.5f, 5);
        Assert.Null(GameObject.Find("2nd"));
    }
}
