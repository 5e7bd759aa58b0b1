using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The start: plays the engine's part for the game's two scenes. It loads "Main", then runs one
/// command a line from standard input and prints what changed on screen after each. An optional
/// first argument names the PlayerPrefs file, kept between runs.
/// </summary>
public static class Program
{
    static readonly Dictionary<GameObject, (bool active, bool textShown, string text)> seen = new Dictionary<GameObject, (bool, bool, string)>();

    public static void Main(string[] args)
    {
        Console.OutputEncoding = System.Text.Encoding.UTF8;
        if (args.Length > 0)
        {
            Engine.LoadPrefs(args[0]);
        }
        Scenes.Register(Snapshot);
        SceneManager.LoadScene("Main");
        Engine.Frame();
        Report();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Commands.Run(line);
            Report();
        }
    }

    static (bool active, bool textShown, string text) State(GameObject obj)
    {
        var text = obj.GetComponent<Text>();
        return (obj.activeSelf, text != null && text.enabled, text?.text);
    }

    static void Snapshot()
    {
        seen.Clear();
        foreach (var obj in Engine.Objects)
        {
            seen[obj] = State(obj);
        }
    }

    /// <summary>
    /// + NAME for an object shown or a Text enabled, - NAME for one hidden, disabled or destroyed,
    /// NAME = TEXT for a Text's new text.
    /// </summary>
    static void Report()
    {
        foreach (var gone in seen.Where(pair => !pair.Key && pair.Value.active))
        {
            Console.WriteLine("- " + gone.Key.name);
        }
        foreach (var obj in Engine.Objects)
        {
            seen.TryGetValue(obj, out var was);
            var now = State(obj);
            if (now.active != was.active)
            {
                Console.WriteLine((now.active ? "+ " : "- ") + obj.name);
            }
            if (now.textShown != was.textShown)
            {
                Console.WriteLine((now.textShown ? "+ " : "- ") + obj.name);
            }
            if (now.text != was.text)
            {
                Console.WriteLine(obj.name + " = " + now.text);
            }
        }
        Snapshot();
    }
}
