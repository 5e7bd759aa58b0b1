using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine's state is static, as in Unity, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Loads scenes through the example's builders, with fresh PlayerPrefs and engine state, runs the
/// example's commands, and keeps what the game prints.
/// </summary>
public abstract class SceneTest
{
    readonly StringWriter output = new StringWriter();

    static SceneTest()
    {
        Scenes.Register();
    }

    protected SceneTest()
    {
        Console.SetOut(output);
        PlayerPrefs.DeleteAll();
        Time.timeScale = 1;
        AudioListener.volume = 1;
        Controlmanager.r = false;
        trigger.r1 = false;
    }

    protected string Printed
    {
        get { return output.ToString(); }
    }

    protected static string Scene
    {
        get { return SceneManager.GetSceneAt(0).name; }
    }

    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Engine.Frame();
    }

    /// <summary>
    /// The gameplay scene for a saved level and bus colour.
    /// </summary>
    protected static void Level(int level, int color = 1)
    {
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("color", color);
        Load("gameplay");
    }

    protected static void Do(params string[] commands)
    {
        foreach (var command in commands)
        {
            Commands.Run(command);
        }
    }

    protected static GameObject Obj(string name)
    {
        return Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    protected static bool Shown(string name)
    {
        return Obj(name).activeSelf;
    }

    protected static T Get<T>(string name) where T : Component
    {
        return Obj(name).GetComponent<T>();
    }
}
