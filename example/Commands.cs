/*
 * Run splits a line on whitespace, chooses a command by its first word and exact word count, and
 * hands the rest to Click, Contact or Show, or to Engine for frames and saved prefs. Click and
 * Contact reach objects only through Active, so they work on shown objects alone. Show searches
 * Engine.Objects and so also reaches hidden objects. Each check prints a line starting with
 * "error:" and returns before any message is sent.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Turns a typed command into what the engine would do: a button click, a physics contact, frames
/// that pass, or a look at an object or the saved PlayerPrefs.
/// </summary>
public static class Commands
{
    /// <summary>
    /// Maps a command word to the message sent to both objects; Contact passes a Collider for a
    /// message starting with OnTrigger and a Collision for any other.
    /// </summary>
    static readonly Dictionary<string, string> contacts = new Dictionary<string, string>
    {
        { "enter", "OnTriggerEnter" },
        { "exit", "OnTriggerExit" },
        { "hit", "OnCollisionEnter" },
        { "touch", "OnCollisionStay" },
        { "leave", "OnCollisionExit" },
    };

    public static void Run(string line)
    {
        // A null separator splits on any whitespace, and RemoveEmptyEntries drops runs of it, so "
        // click  Levels  level3 " gives three words and a blank line gives none.
        var words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        // The word count is part of every match, so "click Levels" with two words falls through to
        // the unknown-command error.
        if (words[0] == "click" && words.Length == 3)
        {
            Click(words[1], words[2]);
        }
        else if (contacts.TryGetValue(words[0], out var message) && words.Length == 3)
        {
            Contact(message, words[1], words[2]);
        }
        else if (words[0] == "wait" && words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds))
        {
            // The invariant-culture parse reads "0.5" as half a second in any locale. Engine.Run
            // rounds to whole 1/60 s frames, so 0.5 runs 30 frames and 0.005 runs none; a word
            // that is not a number falls through to the unknown-command error.
            Engine.Run(seconds);
        }
        else if (words[0] == "show" && words.Length == 2)
        {
            Show(words[1]);
        }
        else if (words[0] == "prefs" && words.Length == 1)
        {
            // Prints one key=value line per saved pref, in ordinal key order.
            foreach (var pref in Engine.SavedPrefs())
            {
                Console.WriteLine(pref);
            }
        }
        else
        {
            Console.WriteLine("error: unknown command: " + line.Trim());
        }
    }

    /// <summary>
    /// A UI button: calls the public method on the object's scripts. Only a shown object can be clicked,
    /// and a level only through a level button that UIManager made interactable.
    /// </summary>
    static void Click(string name, string method)
    {
        var obj = Active(name);
        if (obj == null)
        {
            return;
        }
        // Only a public, parameterless instance method counts, so a private method or one with
        // parameters is refused here even though SendMessage would call it.
        if (!obj.GetComponents<MonoBehaviour>().Any(s => s.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public, Type.EmptyTypes) != null))
        {
            Console.WriteLine("error: " + name + " has no public method " + method);
            return;
        }
        // For "click Levels level7" this looks up levelButtons7 among all objects, hidden ones
        // too. When no object has that name, button stays null and the click goes through
        // unchecked.
        var button = name == "Levels" && method.StartsWith("level") ? Engine.Objects.FirstOrDefault(o => o.name == "levelButtons" + method.Substring(5)) : null;
        if (button != null && !button.GetComponent<Button>().interactable)
        {
            Console.WriteLine("error: " + button.name + " is locked");
            return;
        }
        obj.SendMessage(method);
    }

    /// <summary>
    /// A trigger contact hands each side the other's Collider; a collision, the other object.
    /// </summary>
    static void Contact(string message, string first, string second)
    {
        var a = Active(first);
        // The second name is looked up only when the first was found, so a line with two wrong
        // names prints one error.
        var b = a == null ? null : Active(second);
        if (b == null)
        {
            return;
        }
        var bare = new[] { a, b }.FirstOrDefault(o => o.GetComponent<Collider>() == null);
        if (bare != null)
        {
            Console.WriteLine("error: " + bare.name + " has no Collider");
            return;
        }
        var trigger = message.StartsWith("OnTrigger");
        // a gets its message first. The bool test below reads false if a's handler destroyed b,
        // and then b gets no message.
        a.SendMessage(message, trigger ? b.GetComponent<Collider>() : (object)new Collision(b));
        if (b)
        {
            b.SendMessage(message, trigger ? a.GetComponent<Collider>() : (object)new Collision(a));
        }
    }

    /// <summary>
    /// Find returns only objects active in the hierarchy, so a hidden object is reported as not
    /// shown.
    /// </summary>
    static GameObject Active(string name)
    {
        var obj = GameObject.Find(name);
        if (obj == null)
        {
            Console.WriteLine("error: no shown object " + name);
        }
        return obj;
    }

    static void Show(string name)
    {
        // Takes the first object with that name in creation order.
        var obj = Engine.Objects.FirstOrDefault(o => o.name == name);
        if (obj == null)
        {
            Console.WriteLine("error: no object " + name);
            return;
        }
        Console.WriteLine(obj.name + (obj.activeSelf ? " active" : " inactive") + " tag=" + obj.tag
            + " position=" + obj.transform.position + " eulerAngles=" + obj.transform.eulerAngles);
        // Only these five component kinds print a line; any other component prints nothing.
        foreach (var component in obj.GetComponents<Component>())
        {
            switch (component)
            {
                case Text text:
                    Console.WriteLine("  Text text=\"" + text.text + "\" enabled=" + text.enabled);
                    break;
                case Button button:
                    Console.WriteLine("  Button interactable=" + button.interactable);
                    break;
                case Rigidbody body:
                    Console.WriteLine("  Rigidbody isKinematic=" + body.isKinematic);
                    break;
                case Renderer renderer:
                    // Prints each material's colour, so the obstacle's three materials give three
                    // RGBA values.
                    Console.WriteLine("  Renderer colors=" + string.Join(", ", renderer.materials.Select(m => m.color)));
                    break;
                case AudioSource audio:
                    Console.WriteLine("  AudioSource isPlaying=" + audio.isPlaying);
                    break;
            }
        }
    }
}
