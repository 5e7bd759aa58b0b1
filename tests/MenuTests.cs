/*
 * Drives the Main menu scene: the loading panel, the home buttons, the bus picker and purchases,
 * the colour picker, the level list and the garage camera. Each test loads Main and runs one
 * frame. Any PlayerPrefs or static flags it needs are set before the load so the first frame
 * already sees them. Buttons are clicked by script and method name, and the tests check the panels
 * shown, the saved prefs and the printed lines.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void LoadingPanelGivesWayToHomeAfterFiveSeconds()
    {
        // 4.9 and 0.2 s bracket the five-second loading panel.
        Load("Main");
        Engine.Run(4.9f);
        Assert.True(Shown("loading"));
        Assert.False(Shown("home"));
        Engine.Run(0.2f);
        Assert.False(Shown("loading"));
        Assert.True(Shown("home"));
    }

    [Fact]
    public void PlayShowsTheLevelList()
    {
        Load("Main");
        Do("click Loading Play");
        Assert.True(Shown("levelspanel"));
        Assert.False(Shown("home"));
        Assert.Contains("currentActivity.StartGameCha()", Printed);
    }

    [Fact]
    public void GarageShowsTheBusPickerAndItsCamera()
    {
        Load("Main");
        Do("click Loading Garage");
        Assert.True(Shown("carselect") && Shown("cam"));
        Assert.False(Shown("home") || Shown("cam2"));
        Assert.Contains("currentActivity.JinCheKuCha()", Printed);
    }

    [Fact]
    public void RateUsAndMoreOpenTheStore()
    {
        Load("Main");
        Do("click Loading rateus", "click Loading more");
        Assert.Contains("OpenURL https://play.google.com.YOUR_APP_ID.", Printed);
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=YOUR_DEVELOPER_ID", Printed);
    }

    [Fact]
    public void AfterNextTheLevelListStaysUntilBack()
    {
        // r is set before loading, so after 5.5 s the level list shows instead of home. Back then
        // returns home within half a second.
        Controlmanager.r = true;
        Load("Main");
        Engine.Run(5.5f);
        Assert.True(Shown("levelspanel"));
        Assert.False(Shown("home"));
        Do("click Levels Back");
        Engine.Run(0.5f);
        Assert.True(Shown("home"));
        Assert.False(Shown("levelspanel"));
    }

    [Fact]
    public void FirstStartSavesDefaultsAndShowsTheSavedBus()
    {
        PlayerPrefs.SetInt("color", 3);
        Load("Main");
        // Only the seeded colour survives. Car_2, Car_3 and score are saved as 0, and keys
        // starting with "level" are left out of the comparison.
        Assert.Equal("Car_2=0 Car_3=0 color=3 score=0", string.Join(" ", Engine.SavedPrefs().Where(p => !p.StartsWith("level"))));
        Assert.True(Shown("bluebus"));
        Assert.False(Shown("yellowbus") || Shown("redbus"));
    }

    /// <summary>
    /// Each step lists the objects shown after one click. With unbought buses, img1 and img2 appear
    /// beside red and blue, and Next cycles yellow, red, blue while prev cycles the other way. With
    /// both bought, no image shows.
    /// </summary>
    [Theory]
    [InlineData("Next", 0, "redbus img1", "bluebus img2", "yellowbus")]
    [InlineData("prev", 0, "bluebus img2", "redbus img1", "yellowbus")]
    [InlineData("Next", 1, "redbus", "bluebus", "yellowbus")]
    public void BusPickerCyclesAndMarksUnboughtBuses(string button, int bought, params string[] steps)
    {
        PlayerPrefs.SetInt("Car_2", bought);
        PlayerPrefs.SetInt("Car_3", bought);
        Load("Main");
        var all = new[] { "yellowbus", "redbus", "bluebus", "img1", "img2" };
        foreach (var step in steps)
        {
            Do("click RotateBus " + button);
            Assert.Equal(step, string.Join(" ", all.Where(Shown)));
        }
    }

    /// <summary>
    /// nexts picks the bus (0 yellow, 1 red, 2 blue). Red bought from 1800 leaves 1800 - 1500 =
    /// 300, and blue from 2500 leaves 0. Scores of 1000 for red and 2400 for blue are refused with
    /// color=0 and the score unchanged. An already bought red costs nothing.
    /// </summary>
    [Theory]
    [InlineData(0, 0, 0, "score=0 color=1")]
    [InlineData(1, 1800, 0, "score=300 color=2 Car_2=1")]
    [InlineData(1, 1000, 0, "score=1000 color=0 Car_2=0")]
    [InlineData(1, 0, 1, "score=0 color=2 Car_2=1")]
    [InlineData(2, 2500, 0, "score=0 color=3 Car_3=1")]
    [InlineData(2, 2400, 0, "score=2400 color=0 Car_3=0")]
    public void SelectBuysTheBusWhenTheScoreIsEnough(int nexts, int score, int bought, string saved)
    {
        PlayerPrefs.SetInt("score", score);
        PlayerPrefs.SetInt("Car_2", bought);
        PlayerPrefs.SetInt("Car_3", bought);
        Load("Main");
        Do("click Loading Garage");
        Do(Enumerable.Repeat("click RotateBus Next", nexts).ToArray());
        Do("click RotateBus Select");
        // Reads each expected key back with GetInt in the same order, so the whole expected string
        // is compared against the real values.
        var keys = saved.Split(' ').Select(p => p.Split('=')[0]);
        Assert.Equal(saved, string.Join(" ", keys.Select(k => k + "=" + PlayerPrefs.GetInt(k))));
        // A refusal, marked by color=0, shows notEnoughPanel and keeps the picker. Otherwise the
        // level list opens.
        var refused = saved.Contains("color=0");
        Assert.Equal(refused, Shown("notEnoughPanel"));
        Assert.Equal(!refused, Shown("levelspanel"));
        Assert.Equal(refused, Shown("carselect"));
    }

    [Fact]
    public void BusPickerBackShowsHome()
    {
        Load("Main");
        Do("click Loading Garage", "click RotateBus Back");
        Assert.True(Shown("home"));
        Assert.False(Shown("carselect"));
    }

    [Theory]
    [InlineData("Red1", 1, "Red")]
    [InlineData("Yeloow1", 2, "Yellow")]
    [InlineData("Blue1", 3, "Blue")]
    [InlineData("White1", 4, "White")]
    [InlineData("Black1", 5, "Black")]
    public void ColourPickerShowsItsIndexInEveryGroup(string picker, int index, string colour)
    {
        Load("Main");
        Do("click ChangingColor " + picker);
        // Six groups of five objects each: only the object whose number equals the picker's index
        // is shown.
        foreach (var group in new[] { "p", "ppp", "pppp", "s", "sss", "ssss" })
        {
            for (var i = 1; i <= 5; i++)
            {
                Assert.Equal(i == index, Shown(group + i));
            }
        }
        Assert.Equal(colour, ChangingColor.bodyColor);
    }

    [Fact]
    public void LevelListUnlocksSavedLevels()
    {
        Load("Main");
        // level3 starts locked, so the click prints an error and nothing loads.
        Do("click Levels level3");
        Assert.Contains("error: levelButtons3 is locked", Printed);
        Assert.False(Shown("load"));
        PlayerPrefs.SetString("level3", "unlocked");
        Load("Main");
        // level1 is saved as unlocked by default, so after unlocking level3 exactly buttons 1 and
        // 3 are usable and their lock images hidden.
        Assert.Equal("unlocked", PlayerPrefs.GetString("level1"));
        for (var n = 1; n <= 25; n++)
        {
            var open = n == 1 || n == 3;
            Assert.Equal(open, Get<Button>("levelButtons" + n).interactable);
            Assert.Equal(!open, Shown("lckedImage" + n));
        }
        Do("click Levels level3");
        Assert.True(Shown("load"));
    }

    [Fact]
    public void ChoosingALevelLoadsGameplayAfterTwoAndAHalfSeconds()
    {
        PlayerPrefs.SetString("level7", "unlocked");
        Load("Main");
        // With time scale at 0, the gameplay scene still arrives between 2.4 and 2.6 s after the
        // click.
        Time.timeScale = 0;
        Do("click Levels level7");
        Assert.True(Shown("load"));
        Assert.Equal(7, PlayerPrefs.GetInt("level"));
        Assert.Equal(7, Levels.levelnum);
        Engine.Run(2.4f);
        Assert.Equal("Main", Scene);
        Engine.Run(0.2f);
        Assert.Equal("gameplay", Scene);
    }

    [Fact]
    public void PanelActiveShowsTheLevelList()
    {
        Load("Main");
        Do("click Levels PanelActive");
        Assert.True(Shown("levelspanel"));
    }

    [Fact]
    public void GarageCameraTurnsEveryFrame()
    {
        Load("Main");
        var before = Obj("cemerarotation").transform.eulerAngles;
        Engine.Frame();
        var after = Obj("cemerarotation").transform.eulerAngles;
        Assert.NotEqual(before.ToString(), after.ToString());
        Engine.Frame();
        Assert.NotEqual(after.ToString(), Obj("cemerarotation").transform.eulerAngles.ToString());
        // After a one-second wait, each angle has moved by about 0.7 degrees, checked within
        // 0.65..0.75.
        Do("wait 1");
        var turned = Obj("cemerarotation").transform.eulerAngles - before;
        Assert.InRange(turned.x, 0.65f, 0.75f);
        Assert.InRange(turned.y, 0.65f, 0.75f);
        Assert.InRange(turned.z, 0.65f, 0.75f);
    }
}
