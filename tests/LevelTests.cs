/*
 * Drives the gameplay scene through SceneTest: each test saves a level and bus colour with Level,
 * then steps the engine by frames or seconds and issues commands such as click, hit, enter, touch
 * and leave. It checks which objects are shown, their texts, transforms and tags, the time scale
 * and volume, and what the game prints. Each delay is checked by running just short of it and just
 * past it. The static flags Controlmanager.r and trigger.r1 are reset by the base constructor, so
 * tests that set them start clean.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : SceneTest
{
    /// <summary>
    /// Joins the names of the active buses in fixed yellow, red, blue order, so one string shows
    /// both which bus is up and that the others are hidden; with colour 2 only "redbus" is left.
    /// </summary>
    static string Buses()
    {
        return string.Join(" ", new[] { "yellowbus", "redbus", "bluebus" }.Where(Shown));
    }

    [Fact]
    public void StageIsSetUpForTheSavedLevelAndBus()
    {
        Level(1, 2);
        Assert.Equal("redbus", Buses());
        Assert.True(Shown("Level1"));
        Assert.Equal("把车停到P点", Get<Text>("text1").text);
        Assert.Equal("提示:在停车场停车", Get<Text>("cubetext").text);
        // Positions are compared through Vector3.ToString, which prints two decimals in invariant
        // culture, so these checks hold to the hundredth.
        Assert.Equal("(-55.88, 21.24, 36.55)", Obj("player1").transform.position.ToString());
        Assert.Equal("(-57.10, 21.23, 36.58)", Obj("player3").transform.position.ToString());
        // The camera cam2 starts on the Startimage object's position and angles, compared through
        // their formatted strings.
        Assert.Equal(Obj("Startimage").transform.position.ToString(), Obj("cam2").transform.position.ToString());
        Assert.Equal(Obj("Startimage").transform.eulerAngles.ToString(), Obj("cam2").transform.eulerAngles.ToString());
        // One frame is enough for the hint text to be switched off.
        Engine.Frame();
        Assert.False(Get<Text>("cubetext").enabled);
        // The 1.9 and 0.2 second runs bracket the switch from cam1 back to cam2 near 2 s. The
        // later 1.8 and 0.2 bracket the switch from message to control near 4 s in all.
        Engine.Run(1.9f);
        Assert.True(Shown("cam1") && !Shown("cam2"));
        Engine.Run(0.2f);
        Assert.True(Shown("cam2") && !Shown("cam1"));
        Engine.Run(1.8f);
        Assert.True(Shown("message") && !Shown("control"));
        Engine.Run(0.2f);
        Assert.True(Shown("control") && !Shown("message"));
    }

    /// <summary>
    /// Only levels 13 and 14 are compared: 14 hides build and 13 keeps it.
    /// </summary>
    [Theory]
    [InlineData(13, true)]
    [InlineData(14, false)]
    public void OnlyLevelFourteenHidesTheBuilding(int level, bool shown)
    {
        Level(level);
        Assert.Equal(shown, Shown("build"));
    }

    [Fact]
    public void LevelsAfterTheChainAreSetUpLikeTheRest()
    {
        Level(24);
        Assert.True(Shown("Level24"));
        Assert.Equal("在不同的点上控制车…", Get<Text>("text1").text);
        // The yaw is read back through the stub's eulerAngles, which wraps into 0..360, so a turn
        // of -91.42 would print as 268.58.
        Assert.Equal("(0.00, 268.58, 0.00)", Obj("player1").transform.eulerAngles.ToString());
        // 4.1 s passes the point where the controls appear, as in the first test.
        Engine.Run(4.1f);
        Assert.True(Shown("control"));
    }

    [Fact]
    public void UnsavedLevelPlacesNothingAndKeepsTheMessage()
    {
        // Level 0 with colour 0: no bus is hidden, player1 stays at the origin and none of
        // Level1..Level25 is shown.
        Level(0, 0);
        Assert.Equal("yellowbus redbus bluebus", Buses());
        Assert.Equal("(0.00, 0.00, 0.00)", Obj("player1").transform.position.ToString());
        Assert.DoesNotContain(Enumerable.Range(1, 25), n => Shown("Level" + n));
        // Even after five seconds the message stays and the controls never appear.
        Engine.Run(5);
        Assert.True(Shown("message") && !Shown("control"));
    }

    [Fact]
    public void PauseHoldsPlayUntilResume()
    {
        Level(1);
        // The crash comes first and the pause second, so the crash countdown is already running
        // when time stops.
        Do("hit yellowbus obstacle", "click Controlmanager Pause");
        Assert.True(Shown("Pausepanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.Contains("currentActivity.PauseCha()", Printed);
        // Ten seconds run at time scale 0 do not bring levelfail. After Resume, 6.1 s do, which
        // matches the six-second crash delay.
        Engine.Run(10);
        Assert.True(Shown("crash") && !Shown("levelfail"));
        Do("click Controlmanager Resume");
        Assert.False(Shown("Pausepanel"));
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Engine.Run(6.1f);
        Assert.True(Shown("levelfail"));
    }

    [Fact]
    public void RestartReloadsTheLevel()
    {
        Level(1);
        // Zeroing both values first makes the Restart click's reset to 1 visible.
        Time.timeScale = 0;
        AudioListener.volume = 0;
        Do("click Controlmanager Restart");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.Contains("currentActivity.RestartCha()", Printed);
        Engine.Frame();
        Assert.Equal("gameplay", Scene);
        // The first load and the reload each print "scene gameplay" once, so the split gives 3
        // pieces and the count is 3 - 1 = 2.
        Assert.Equal(2, Printed.Split("scene gameplay").Length - 1);
    }

    [Fact]
    public void HomeClearsNextAndLoadsTheMenu()
    {
        Level(1);
        // r is set first so that its clearing by Home can be seen.
        Controlmanager.r = true;
        Do("click Controlmanager Home");
        Assert.False(Controlmanager.r);
        Assert.Contains("currentActivity.ChaPing()", Printed);
        Engine.Frame();
        Assert.Equal("Main", Scene);
    }

    /// <summary>
    /// Level 7 saves 8 as the next level and unlocks level8. Levels 0 and 25 both go to 1 and
    /// unlock nothing.
    /// </summary>
    [Theory]
    [InlineData(7, 8, "level8")]
    [InlineData(0, 1, null)]
    [InlineData(25, 1, null)]
    public void NextUnlocksTheFollowingLevel(int level, int next, string unlocked)
    {
        Level(level);
        Time.timeScale = 0;
        Do("click Controlmanager Next");
        Assert.Equal(next, PlayerPrefs.GetInt("level"));
        // This takes the key of the one saved pref whose value is "unlocked", or null when there
        // is none; SingleOrDefault also fails the test if two are unlocked.
        Assert.Equal(unlocked, Engine.SavedPrefs().SingleOrDefault(p => p.EndsWith("=unlocked"))?.Split('=')[0]);
        Assert.True(Shown("loding") && Controlmanager.r);
        Assert.Equal(1, Time.timeScale);
        Engine.Frame();
        Assert.Equal("Main", Scene);
    }

    [Fact]
    public void RateUsInALevelOpensTheStore()
    {
        Level(1);
        Do("click Controlmanager rateus");
        Assert.Contains("OpenURL https://play.google.com.YOUR_APP_ID.", Printed);
    }

    [Fact]
    public void ParkZoneSwitchesTheParkSign()
    {
        Level(1);
        Do("enter yellowbus parkzone");
        Assert.True(Shown("park") && !Shown("park1"));
        Do("exit yellowbus parkzone");
        Assert.True(Shown("park1") && !Shown("park"));
    }

    [Fact]
    public void HintCubeShowsTheHintForFourSeconds()
    {
        Level(1);
        // The first frame hides the hint (see above), so the enter below is what shows it again.
        Engine.Frame();
        Do("enter yellowbus textcube");
        // Entering the cube removes it from the scene, so Obj finds nothing.
        Assert.Null(Obj("textcube"));
        Assert.True(Get<Text>("cubetext").enabled);
        // 3.9 and 0.2 s bracket the four seconds the hint stays up.
        Engine.Run(3.9f);
        Assert.True(Get<Text>("cubetext").enabled);
        Engine.Run(0.2f);
        Assert.False(Get<Text>("cubetext").enabled);
    }

    /// <summary>
    /// A trigger entry into hitcube and a collision with the obstacle both count as a crash.
    /// </summary>
    [Theory]
    [InlineData("enter yellowbus hitcube")]
    [InlineData("hit yellowbus obstacle")]
    public void CrashFailsTheLevelSixSecondsLater(string contact)
    {
        Level(1);
        // 4.1 s first, so the controls are up and the crash is seen to hide them again.
        Engine.Run(4.1f);
        Do(contact);
        Assert.True(Get<AudioSource>("crashh").isPlaying);
        Assert.True(Shown("crash") && Shown("message") && !Shown("control"));
        Assert.Equal("哦不…下次要小心……", Get<Text>("fwtext").text);
        // 4.9 and 0.2 s bracket 5 s, when loading replaces crash and message. One more second,
        // about 6.1 s in all, brings levelfail with volume and time scale at 0.
        Engine.Run(4.9f);
        Assert.True(Shown("crash") && !Shown("loading"));
        Engine.Run(0.2f);
        Assert.True(Shown("loading") && !Shown("crash") && !Shown("message"));
        Assert.False(Shown("levelfail"));
        Engine.Run(1);
        Assert.True(Shown("levelfail") && !Shown("levelcomplete"));
        Assert.Contains("currentActivity.failCha()", Printed);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal(0, Time.timeScale);
    }

    [Fact]
    public void ContactKeepsR1UntilASecondAfterLeaving()
    {
        Level(1);
        // r1 stays set while touching and for one second after leaving: still true at 0.9 s, false
        // at 1.1 s.
        Do("touch yellowbus obstacle");
        Assert.True(trigger.r1);
        Do("leave yellowbus obstacle");
        Engine.Run(0.9f);
        Assert.True(trigger.r1);
        Engine.Run(0.2f);
        Assert.False(trigger.r1);
    }

    [Fact]
    public void ObstacleTurnsRedOnlyWhenABusHitsIt()
    {
        Level(1);
        // When the ramp, not a bus, hits the obstacle, every material keeps green at 1.
        Do("hit ramp obstacle");
        Assert.All(Get<Renderer>("obstacle").materials, m => Assert.Equal(1, m.color.g));
        Do("hit yellowbus obstacle");
        Assert.All(Get<Renderer>("obstacle").materials, m => Assert.Equal(Color.red.ToString(), m.color.ToString()));
    }

    [Fact]
    public void ObstacleIsUntaggedWhileTouching()
    {
        Level(1);
        // With r1 set, one frame untags the obstacle, and hitting it then gives no crash. Clearing
        // r1 and running a frame restores the "hit" tag.
        trigger.r1 = true;
        Engine.Frame();
        Assert.Equal("Untagged", Obj("obstacle").tag);
        Do("hit yellowbus obstacle");
        Assert.False(Shown("crash"));
        trigger.r1 = false;
        Engine.Frame();
        Assert.Equal("hit", Obj("obstacle").tag);
    }
}
