/*
 * Drives the car, wheel, effect, touch and timer scripts through the scene host and checks what
 * each one leaves behind. Each test builds its objects, steps simulated time in frames of a set
 * length, then reads transforms, component flags or counts. Frame lengths and counts are chosen so
 * that a timed switch falls between two checks: the state just before the expected moment is
 * asserted, then the state one frame after it. Two helpers set up a car whose target is far away
 * and send a single touch.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class CarTests : SceneTest
{
    /// <summary>A car facing +z, its target far off on +x, runs one second at the given speed.</summary>
    static Transform Respawns<TRespawn, TTracker>(float speed) where TRespawn : MonoBehaviour, new() where TTracker : WaypointProgressTracker, new()
    {
        Host.NewScene();
        GameObject car = new GameObject("car");
        // The nested initializer sets position on the new waypoint's own transform, so the target
        // sits 1000 units along +x while the car still faces +z, a quarter turn away.
        car.AddComponent<TTracker>().target = new GameObject("waypoint") { transform = { position = new Vector3(1000, 0, 0) } }.transform;
        car.AddComponent<TRespawn>();
        // Four frames of 0.25 s make one second, and each moves the car speed/4 along z first:
        // speed 0 leaves it standing, 40 moves it 10 units a frame.
        for (int frame = 0; frame < 4; frame++)
        {
            car.transform.position = car.transform.position + new Vector3(0, 0, speed / 4);
            Host.Frame(0.25f);
        }
        return car.transform;
    }

    [Fact]
    public void AStuckCarTurnsTowardItsTargetAtOneAndAQuarterRadiansASecond()
    {
        // All four respawn and tracker pairs must behave alike: one second standing at 1.25 rad/s
        // turns forward from +z toward +x, giving (sin 1.25, 0, cos 1.25), about (0.949, 0,
        // 0.315).
        foreach (Transform car in new[]
        {
            Respawns<Respawnaidragforce, WaypointProgressTracker>(0),
            Respawns<RespawnaidragforceBanger, WaypointProgressTrackerBanger>(0),
            Respawns<RespawnaidragforceFone, WaypointProgressTrackerFone>(0),
            Respawns<RespawnaidragforceHover, WaypointProgressTrackerHovercraft>(0),
        })
        {
            Assert.Equal(Math.Sin(1.25), car.forward.x, 3);
            Assert.Equal(Math.Cos(1.25), car.forward.z, 3);
        }
        // A moving car turns only in its first frame, before its tracker has measured it moving.
        Assert.Equal(Math.Cos(0.3125), Respawns<Respawnaidragforce, WaypointProgressTracker>(40).forward.z, 3);
    }

    [Fact]
    public void AStuckCarMovesToTheNearestSafePointAfterFivePlusThreeSeconds()
    {
        // Safe points lie 8, 7 and about 40.05 units from the car at (2, 0, 0), so (-5, 0, 0) is
        // the nearest; each is yawed 90 degrees, making its forward +x.
        ResetVehicle reset = Add<ResetVehicle>("car");
        reset.gameObject.AddComponent<AIcar>();
        reset.transform.position = new Vector3(2, 0, 0);
        reset.safePoints = new[] { new Vector3(10, 0, 0), new Vector3(-5, 0, 0), new Vector3(0, 0, 40) }
            .Select(point => new GameObject("safe point") { transform = { position = point, rotation = Quaternion.Euler(0, 90, 0) } }.transform)
            .ToArray();
        // Sixteen half-second frames reach 8 s with the car still in place; the next frame, at 8.5
        // s, must have moved it onto that point with that point's rotation.
        Host.Frame(0.5f, 16);
        Assert.Equal(2, reset.transform.position.x);
        Host.Frame(0.5f);
        Assert.Equal(-5, reset.transform.position.x);
        Assert.Equal(1, reset.transform.forward.x, 3);
    }

    [Fact]
    public void TyreRestsOnTheGroundSmokesPastTheExtremumSlipAndEasesDownInTheAir()
    {
        WheelCollider wheel = Add<WheelCollider>("wheel collider");
        ParticleSystem smoke = wheel.gameObject.AddComponent<ParticleSystem>();
        wheel.transform.position = new Vector3(0, 1, 0);
        wheel.radius = 0.5f;
        wheel.suspensionDistance = 0.4f;
        wheel.steerAngle = 30;
        wheel.forwardFriction = new WheelFrictionCurve { extremumSlip = 0.4f };
        wheel.sidewaysFriction = new WheelFrictionCurve { extremumSlip = 0.2f };
        TireToWheel tyre = Add<TireToWheel>("tyre");
        tyre.wheelCollider = wheel;
        // The expected local y of 0.2 is the contact height 0.7 plus the 0.5 radius minus the
        // collider height 1; slips of 0.3 and -0.1 stay under the 0.4 and 0.2 extremums, so no
        // smoke.
        Host.SetGround(wheel, new WheelHit { point = new Vector3(0, 0.7f, 0), forwardSlip = 0.3f, sidewaysSlip = -0.1f });
        Host.Frame(0.5f);
        Assert.Equal((100f, false), (smoke.emissionRate, smoke.enableEmission));
        Assert.Equal(0.2f, tyre.transform.localPosition.y, 4);
        // The 30 degree steer angle shows as yaw, together with a 90 degree turn about z.
        Assert.Equal(Quaternion.Euler(0, 30, 90), tyre.transform.localRotation);
        // A sideways slip of -0.2 reaches the 0.2 extremum in size, which must switch the smoke
        // on.
        Host.SetGround(wheel, new WheelHit { point = new Vector3(0, 0.7f, 0), sidewaysSlip = -0.2f });
        Host.Frame(0.5f);
        Assert.True(smoke.enableEmission);
        // With no ground hit the smoke stops and the tyre must move from 0.2 to 0.17 over the half
        // second.
        Host.SetGround(wheel, null);
        Host.Frame(0.5f);
        Assert.False(smoke.enableEmission);
        Assert.Equal(0.17f, tyre.transform.localPosition.y, 4);
    }

    [Fact]
    public void SprayStopsOnTheGroundAndStartsAtAnyExit()
    {
        // Emitter i is paired with script i; a ground stay must stop only that emitter, and
        // leaving any collider, here the wall, must restart it.
        ParticleEmitter[] sprays = new[] { "spray", "spray1", "spray2", "spray3" }.Select(name => Add<ParticleEmitter>(name)).ToArray();
        MonoBehaviour[] scripts = { Add<WaterSprayOnOff>(), Add<WaterSprayOnOff1>(), Add<WaterSprayOnOff2>(), Add<WaterSprayOnOff3>() };
        Collider ground = Tagged("ground"), wall = Tagged("wall");
        for (int i = 0; i < scripts.Length; i++)
        {
            scripts[i].gameObject.SendMessage("OnTriggerStay", wall);
            Assert.True(sprays[i].emit);
            scripts[i].gameObject.SendMessage("OnTriggerStay", ground);
            Assert.Equal(Enumerable.Range(0, 4).Select(s => s != i), sprays.Select(s => s.emit));
            scripts[i].gameObject.SendMessage("OnTriggerExit", wall);
            Assert.True(sprays[i].emit);
        }
    }

    [Fact]
    public void ShadowFollowsWithItsOffsetAndTheCubeSpins()
    {
        // Expected shadow position is the followed object's (5, 3, 0) plus the offset (0, -1, 2),
        // that is (5, 2, 2).
        shadowfollow follow = Build<shadowfollow>();
        follow.offset = new Vector3(0, -1, 2);
        follow.objecttofollow.position = new Vector3(5, 3, 0);
        spincube cube = Add<spincube>();
        Host.Frame(0.5f);
        Assert.Equal(new Vector3(5, 2, 2), follow.shadow.position);
        // In the half-second frame the cube's forward must swing 50 degrees about y toward -x, so
        // its x is -sin 50 degrees, about -0.766.
        Assert.Equal(-Math.Sin(50 * Math.PI / 180), cube.transform.forward.x, 4);
    }

    [Fact]
    public void ObjectsAppearAndDisappearAfterTheirSeconds()
    {
        Activate activate = Build<Activate>();
        Hidden(activate.Activate1);
        activate.secs = 2;
        Deactivate deactivate = Build<Deactivate>();
        deactivate.secs = 2;
        // Four half-second frames reach exactly 2 s with neither object switched; the fifth, at
        // 2.5 s, must have shown one and hidden the other.
        Host.Frame(0.5f, 4);
        Assert.Equal((false, true), (activate.Activate1.activeSelf, deactivate.objectToDeActivate.activeSelf));
        Host.Frame(0.5f);
        Assert.Equal((true, false), (activate.Activate1.activeSelf, deactivate.objectToDeActivate.activeSelf));
    }

    [Fact]
    public void EachFireworkShowsOnAboutOneFrameInTwentyNine()
    {
        ControlsFireworks fireworks = Build<ControlsFireworks>();
        GameObject[] colours = { fireworks.Red, fireworks.Yellow, fireworks.Green };
        int[] shown = new int[3];
        // 2900 frames of 0.02 s cover 58 s; one frame in 29 gives about 100 shown frames per
        // colour, and the 60 to 140 range allows for random timing.
        for (int frame = 0; frame < 2900; frame++)
        {
            Host.Frame(0.02f);
            for (int c = 0; c < 3; c++)
                shown[c] += colours[c].activeSelf ? 1 : 0;
        }
        Assert.All(shown, count => Assert.InRange(count, 60, 140));
    }

    /// <summary>A touch that begins at the point during the next frame.</summary>
    static void Touch(float x, float y)
    {
        Host.SetTouches(new Touch { phase = TouchPhase.Began, position = new Vector2(x, y) });
        Host.Frame(0.25f);
    }

    [Fact]
    public void TouchingShootFiresForwardDropsTheIconsAndReloads()
    {
        // The shoot button spans 0 to 100 on both axes, so a touch at (150, 50) misses and one at
        // (50, 50) fires.
        Add<GUITexture>("GUIShoot4").pixelInset = new Rect(0, 0, 100, 100);
        MobileShip4 ship = Build<MobileShip4>();
        ship.bullet.AddComponent<Rigidbody>();
        // Yawed 90 degrees the ship faces +x, the axis on which the clone's speed of 250 is read.
        ship.transform.rotation = Quaternion.Euler(0, 90, 0);
        ship.reloadbool = true;
        Host.Frame(0.25f);
        Touch(150, 50);
        Assert.Equal(3, ship.bulletsleft);
        Touch(50, 50);
        Assert.Equal(2, ship.bulletsleft);
        Assert.Equal(250, GameObject.Find("bullet(Clone)").rigidbody.velocity.x, 3);
        Touch(50, 50);
        Assert.Equal((false, true), (ship.loadbullet1.activeSelf, ship.loadbullet2.activeSelf));
        Touch(50, 50);
        Assert.Equal((0f, false, false, true), (ship.bulletsleft, ship.loadbullet2.activeSelf, ship.loadbullet3.activeSelf, ship.nobullets.enabled));
        // Twenty frames of 0.25 s give five seconds, by which the ship must be back to 3 bullets
        // with every icon shown.
        Host.Frame(0.25f, 20);
        Assert.Equal((3f, true, true, true), (ship.bulletsleft, ship.loadbullet1.activeSelf, ship.loadbullet2.activeSelf, ship.loadbullet3.activeSelf));

        // Second run: a bonus ship holding 10 bullets must show its bonus and bullet icons on its
        // first frame, fire ten times, then reload to 10 with the bonus cleared.
        Host.NewScene();
        Add<GUITexture>("GUIShoot4").pixelInset = new Rect(0, 0, 100, 100);
        ship = Build<MobileShip4>();
        ship.bullet.AddComponent<Rigidbody>();
        ship.bonus = true;
        ship.bulletsleft = 10;
        Hidden(ship.loadbullet2);
        Hidden(ship.loadbullet3);
        Host.Frame(0.25f);
        Assert.True(ship.iconp1.activeSelf && ship.loadbullet2.activeSelf && ship.loadbullet3.activeSelf);
        for (int shot = 0; shot < 10; shot++)
            Touch(50, 50);
        Host.Frame(0.25f, 20);
        Assert.Equal((10f, true, false), (ship.bulletsleft, ship.reloadbool, ship.bonus));
    }

    [Fact]
    public void ATouchGivesTheJoystickItsDirection()
    {
        virtualjoystick stick = Add<virtualjoystick>("stick");
        stick.transform.position = new Vector3(100, 50, 0);
        JoystickValues values = stick.gameObject.AddComponent<JoystickValues>();
        // A touch 80 units right of the stick at (100, 50) must give the unit direction (1, 0, 0),
        // and the value must fall back to zero on the frame after.
        Host.SetTouches(new Touch { phase = TouchPhase.Moved, position = new Vector2(180, 50) });
        Host.Frame(0.25f);
        Assert.Equal(new Vector3(1, 0, 0), values.joystickx);
        Host.Frame(0.25f);
        Assert.Equal(Vector3.zero, values.joystickx);
    }
}
