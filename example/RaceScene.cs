using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The objects a career race scene holds, with their fields set as the scene sets them: the
/// player's car, twelve AI cars, the track's markers with positions1F1 on a trigger of its own just
/// after the finish line, the graded start and the career progression, with what the scene hides
/// until the finish. It also plays the physics of the track: a car driven round it meets the
/// markers it passes.
/// </summary>
public class RaceScene
{
    /// <summary>Where each marker stands on a lap, in the order a lap meets them.</summary>
    static readonly float[] markerAt = { 0.1f, 0.125f, 0.3f, 0.5f, 0.7f, 0.9f };
    const float TrackRadius = 100;

    public readonly GameObject player;
    public readonly GameObject[] cars = new GameObject[12];
    public readonly positions1F1 positions;
    public readonly startprocedure start;
    public readonly CircuitIdProgressionStockCar progression;
    readonly Collider[] markers;
    readonly Dictionary<GameObject, float> lapsDriven = new Dictionary<GameObject, float>();

    public RaceScene(int circuitid, float totallaps)
    {
        GameObject canvas = new GameObject("Canvas");
        new GameObject("CameraChange").transform.parent = canvas.transform;
        new GameObject("Pause").transform.parent = canvas.transform;
        GameObject carCollection = new GameObject("CarCollection");
        GameObject waypoint = new GameObject("Waypoint");
        waypoint.transform.position = new Vector3(TrackRadius, 0, TrackRadius);

        player = Car("Player", carCollection);
        player.tag = "Player";
        player.AddComponent<LapCounter>();
        player.AddComponent<releasecars>().release = 5;
        player.AddComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePositionX | RigidbodyConstraints.FreezePositionZ;
        for (int i = 0; i < cars.Length; i++)
        {
            cars[i] = Car("car" + (i + 1), carCollection);
            cars[i].AddComponent<LapCounterAI>();
            cars[i].AddComponent<AIcarF1>();
            cars[i].AddComponent<WaypointProgressTrackerFone>().target = waypoint.transform;
            cars[i].AddComponent<RespawnaidragforceFone>();
        }

        markers = new[] { "finishline", "Positions", "checkpoint", "Sector1", "Sector2", "Sector3" }
            .Select(tag => Part<Collider>(tag)).ToArray();
        foreach (Collider marker in markers)
            marker.gameObject.tag = marker.gameObject.name;
        positions = markers[1].gameObject.AddComponent<positions1F1>();
        positions.p1position = Part<Text>("Position");
        for (int i = 0; i < cars.Length; i++)
            typeof(positions1F1).GetField("car" + (i + 1)).SetValue(positions, cars[i]);
        positions.player = player;
        positions.togo5 = Sign("5 to go");
        positions.togo4 = Sign("4 to go");
        positions.togo3 = Sign("3 to go");
        positions.togo2 = Sign("2 to go");
        positions.lastlap = Sign("Last lap");
        positions.checkered = Sign("Checkered flag");
        positions.cheer = new GameObject("Cheer");
        positions.cheer.SetActive(false);
        positions.finishcamera = Part<Camera>("Finish camera");
        positions.finishcamera.enabled = false;
        positions.totallaps = totallaps;

        GameObject fireworks = new GameObject("Fireworks");
        fireworks.SetActive(false);
        start = Part<startprocedure>("Start");
        start.timescreen = Part<Text>("Countdown");
        start.bleep = new GameObject("Bleep");
        start.fireworks = fireworks;
        start.camera1 = Part<Camera>("Flyby 1");
        start.camera2 = Part<Camera>("Flyby 2");
        start.camera3 = Part<Camera>("Flyby 3");
        start.camera4 = Part<Camera>("Flyby 4");

        progression = Part<CircuitIdProgressionStockCar>("Progression");
        progression.circuitid = circuitid;
        progression.totaldistance = totallaps * 4;
        progression.endofracetext = Part<Text>("End of race");
        progression.consecutive = Part<Text>("Consecutive");
        progression.CarCollection = carCollection;
        progression.playercar = player;
        progression.careerwing = new GameObject("Career wing");
        progression.singleracewing = new GameObject("Single race wing");
        progression.playercarpos = player.transform;
        progression.superstarpos = new GameObject("Superstar grid").transform;
        progression.positions = positions.gameObject;
        progression.canvas = canvas;
        progression.fireworks = fireworks;
        progression.fakegui = new GameObject("Fake GUI");
        progression.advert = new GameObject("Advert");
    }

    static T Part<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static GameObject Car(string name, GameObject carCollection)
    {
        GameObject car = new GameObject(name);
        car.transform.parent = carCollection.transform;
        car.AddComponent<Collider>();
        return car;
    }

    static GUITexture Sign(string name)
    {
        GUITexture sign = Part<GUITexture>(name);
        sign.gameObject.SetActive(false);
        return sign;
    }

    /// <summary>Moves the car on round the track by part of a lap, delivering each marker it passes.</summary>
    public void Drive(GameObject car, float laps)
    {
        lapsDriven.TryGetValue(car, out float from);
        float to = from + laps;
        lapsDriven[car] = to;
        car.transform.position = new Vector3((float)Math.Sin(to * 2 * Math.PI), 0, (float)Math.Cos(to * 2 * Math.PI)) * TrackRadius;
        for (int lap = (int)from; lap <= (int)to; lap++)
            for (int i = 0; i < markers.Length; i++)
                if (lap + markerAt[i] > from && lap + markerAt[i] <= to)
                    Cross(car, markers[i]);
    }

    /// <summary>Both sides meet the trigger, as the physics reports it, unless the marker's collider is off.</summary>
    static void Cross(GameObject car, Collider marker)
    {
        if (!marker.enabled)
            return;
        foreach (string message in new[] { "OnTriggerEnter", "OnTriggerStay" })
        {
            car.SendMessage(message, marker);
            marker.gameObject.SendMessage(message, car.collider);
        }
    }
}
