/*
 * Checks the utility behaviours in the gameplay scene: a ramp that becomes physical when a bus
 * enters, brake buttons that make three rigid bodies kinematic and free them again, a camera
 * switcher, the smooth follow camera, and the timed activator and destructor. Like the other test
 * classes it loads levels through SceneTest and compares states just before and after each delay.
 * One test builds a TimedObjectActivator entry in code. Another sets the private m_DetachChildren
 * field by reflection so both of its settings are tried.
 */
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Utility;
using Xunit;

public class UtilityTests : SceneTest
{
    [Fact]
    public void RampGoesToPhysicsOnlyForABus()
    {
        Level(1);
        // A non-bus entering leaves the ramp kinematic; only the bus frees it.
        Do("enter ramp obstacle");
        Assert.True(Get<Rigidbody>("ramp").isKinematic);
        Do("enter yellowbus ramp");
        Assert.False(Get<Rigidbody>("ramp").isKinematic);
    }

    [Fact]
    public void BrakeHoldsTheBodiesAndBrakefalseReleasesThem()
    {
        Level(1);
        Do("click Brake brake");
        Assert.True(Get<Rigidbody>("RB").isKinematic && Get<Rigidbody>("RB2").isKinematic && Get<Rigidbody>("RB3").isKinematic);
        Do("click Brakefalse brakefalse");
        Assert.False(Get<Rigidbody>("RB").isKinematic || Get<Rigidbody>("RB2").isKinematic || Get<Rigidbody>("RB3").isKinematic);
    }

    [Fact]
    public void ChangeCameraTogglesBetweenTheTwoViews()
    {
        Level(1);
        // The first click shows rcc2 to rcc4 and hides rcc1, and the second click turns that back.
        Do("click changecam ChangeCamera");
        Assert.True(Shown("rcc2") && Shown("rcc3") && Shown("rcc4") && !Shown("rcc1"));
        Do("click changecam ChangeCamera");
        Assert.True(Shown("rcc1") && !Shown("rcc2") && !Shown("rcc3") && !Shown("rcc4"));
        // With rcc1 hidden by hand, the click leaves both rcc1 and rcc2 hidden.
        Obj("rcc1").SetActive(false);
        Do("click changecam ChangeCamera");
        Assert.False(Shown("rcc1") || Shown("rcc2"));
    }

    [Fact]
    public void FollowCameraSettlesBehindTheBusAndSwingsRound()
    {
        // Level 0 places nothing, so the bus keeps the position set here. After 3 s the camera
        // sits 10 behind along -z and 5 up, at (10, 5, 10), and its pitch is atan(5 / 10) = 26.57
        // degrees.
        Level(0, 1);
        var bus = Obj("yellowbus").transform;
        var camera = Obj("SmoothFollow").transform;
        bus.position = new Vector3(10, 0, 20);
        Engine.Run(3);
        Assert.Equal("(10.00, 5.00, 10.00)", camera.position.ToString());
        Assert.Equal(26.57, camera.eulerAngles.x, 1);
        Assert.Equal(0, camera.eulerAngles.y);
        // After the bus turns to yaw 90, one frame moves the camera's yaw only part way. After 3 s
        // it is 10 behind along -x, at (0, 5, 20), with yaw 90.
        bus.eulerAngles = new Vector3(0, 90, 0);
        Engine.Frame();
        Assert.InRange(camera.eulerAngles.y, 1, 10);
        Engine.Run(3);
        Assert.Equal("(0.00, 5.00, 20.00)", camera.position.ToString());
        Assert.Equal(90, camera.eulerAngles.y, 1);
    }

    [Fact]
    public void TimedEntriesActAfterTheirDelays()
    {
        Level(1);
        // timedOn appears near 3 s, timedOff is hidden near 4 s and timedGone is destroyed near 5
        // s, each bracketed by 0.2 s.
        Engine.Run(2.9f);
        Assert.True(!Shown("timedOn") && Shown("timedOff") && Obj("timedGone") != null);
        Engine.Run(0.2f);
        Assert.True(Shown("timedOn"));
        Engine.Run(0.8f);
        Assert.True(Shown("timedOff"));
        Engine.Run(0.2f);
        Assert.False(Shown("timedOff"));
        Engine.Run(0.8f);
        Assert.NotNull(Obj("timedGone"));
        Engine.Run(0.2f);
        Assert.Null(Obj("timedGone"));
    }

    [Fact]
    public void ReloadLevelEntryLoadsTheFirstSceneAgain()
    {
        Level(1);
        var activator = new GameObject("reloader").AddComponent<TimedObjectActivator>();
        // One ReloadLevel entry with a one-second delay. Past 1 s the reloader is gone and
        // gameplay is the loaded scene again.
        activator.entries.entries = new[] { new TimedObjectActivator.Entry { action = TimedObjectActivator.Action.ReloadLevel, delay = 1 } };
        Engine.Run(0.9f);
        Assert.NotNull(Obj("reloader"));
        Engine.Run(0.2f);
        Assert.Null(Obj("reloader"));
        Assert.Equal("gameplay", Scene);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void DestructorRemovesItsObjectAfterTheTimeOut(bool detach)
    {
        Level(1);
        typeof(TimedObjectDestructor).GetField("m_DetachChildren", BindingFlags.Instance | BindingFlags.NonPublic)
            .SetValue(Get<TimedObjectDestructor>("TimedObjectDestructor"), detach);
        Engine.Run(0.9f);
        Assert.NotNull(Obj("TimedObjectDestructor"));
        Engine.Run(0.2f);
        Assert.Null(Obj("TimedObjectDestructor"));
        // debris outlives the destructor only when its children are detached first.
        Assert.Equal(detach, Obj("debris") != null);
    }
}
