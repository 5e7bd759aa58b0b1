using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityStandardAssets.Utility;

/// <summary>
/// Builds the game's two scenes as the editor's scene files would: objects carrying the real
/// scripts, each script field X pointing at the scene's object named X (one object shared by every
/// script that names it), made with the component that the field's type asks for.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Fields that point at an object of another name; "." is the script's own object.
    /// </summary>
    static readonly Dictionary<string, string> aliases = new Dictionary<string, string>
    {
        { "Loading.selectcar", "carselect" },
        { "Loading.levelselect", "levelspanel" },
        { "Levels.Levelpanel", "levelspanel" },
        { "trigger.cantrol", "control" },
        { "trigger.rb", "." },
        { "Balanced.rb", "." },
        { "SmoothFollow.target", "yellowbus" },
    };

    const int levelCount = 25;

    /// <summary>
    /// Registers the builders under "Main" and "gameplay"; built runs after each scene is made.
    /// </summary>
    public static void Register(Action built = null)
    {
        Engine.Register("Main", () => { BuildMain(); built?.Invoke(); });
        Engine.Register("gameplay", () => { BuildGameplay(); built?.Invoke(); });
    }

    static void BuildMain()
    {
        Place<Loading>();
        Place<Levels>();
        foreach (var button in Place<UIManager>().levelButtons)
        {
            button.interactable = false;
        }
        Place<RotateBus>();
        Place<ChangingColor>();
        Place<cemerarotation>();
        Hide("home", "levelspanel", "carselect", "cam", "load", "notEnoughPanel", "img1", "img2", "redbus", "bluebus");
        foreach (var group in new[] { "p", "ppp", "pppp", "s", "sss", "ssss" })
        {
            Hide(Enumerable.Range(2, 4).Select(i => group + i).ToArray());
        }
    }

    static void BuildGameplay()
    {
        foreach (var bus in new[] { "yellowbus", "redbus", "bluebus" })
        {
            Solid(Place<trigger>(bus).gameObject, "car");
        }
        Place<levelmanger>();
        Place<Controlmanager>();
        Solid(Place<Hit>("obstacle").gameObject, "hit").AddComponent<Renderer>().materials = new[] { new Material(), new Material(), new Material() };
        Solid(Obj("parkzone", null), "park");
        Solid(Obj("textcube", null), "text");
        Solid(Obj("hitcube", null), "hit1");
        var ramp = Place<Balanced>("ramp");
        Solid(ramp.gameObject, "Untagged");
        ramp.rb.isKinematic = true;
        Place<Brake>();
        Place<Brakefalse>();
        Place<changecam>();
        var follow = Place<SmoothFollow>();
        Set(follow, "rotationDamping", 3f);
        Set(follow, "heightDamping", 3f);
        Place<TimedObjectActivator>().entries.entries = new[]
        {
            Entry("timedOn", TimedObjectActivator.Action.Activate, 3f),
            Entry("timedOff", TimedObjectActivator.Action.Deactivate, 4f),
            Entry("timedGone", TimedObjectActivator.Action.Destroy, 5f),
        };
        var destructor = Place<TimedObjectDestructor>();
        Set(destructor, "m_DetachChildren", true);
        Obj("debris", null).transform.parent = destructor.transform;
        Hide(Enumerable.Range(1, levelCount).Select(i => "Level" + i).ToArray());
        Hide("control", "cam2", "Pausepanel", "levelcomplete", "levelfail", "loading", "loding", "crash", "park", "rcc2", "rcc3", "rcc4", "timedOn");
    }

    static TimedObjectActivator.Entry Entry(string target, TimedObjectActivator.Action action, float delay)
    {
        return new TimedObjectActivator.Entry { target = Obj(target, null), action = action, delay = delay };
    }

    /// <summary>
    /// Tags an object and gives it a Collider, so contacts can reach it.
    /// </summary>
    static GameObject Solid(GameObject obj, string tag)
    {
        obj.tag = tag;
        obj.AddComponent<Collider>();
        return obj;
    }

    static void Hide(params string[] names)
    {
        foreach (var name in names)
        {
            Obj(name, null).SetActive(false);
        }
    }

    static void Set(object script, string field, object value)
    {
        script.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(script, value);
    }

    /// <summary>
    /// The scene's object of that name, made if there is none yet, with a component of the type.
    /// </summary>
    static GameObject Obj(string name, Type component)
    {
        var obj = Engine.Objects.FirstOrDefault(o => o.name == name) ?? new GameObject(name);
        if (component != null && obj.GetComponent(component) == null)
        {
            obj.AddComponent(component);
        }
        return obj;
    }

    /// <summary>
    /// Puts the script on the object named after its class (or the name given) and wires its fields.
    /// </summary>
    static T Place<T>(string name = null) where T : MonoBehaviour
    {
        var script = Obj(name ?? typeof(T).Name, null).AddComponent<T>();
        var fields = typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .Where(f => f.IsPublic || f.IsDefined(typeof(SerializeField)));
        foreach (var field in fields)
        {
            var type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type))
            {
                continue;
            }
            var target = aliases.TryGetValue(typeof(T).Name + "." + field.Name, out var alias) ? alias : field.Name;
            var component = type == typeof(GameObject) ? null : type;
            if (field.FieldType.IsArray)
            {
                var array = Array.CreateInstance(type, levelCount);
                for (var i = 0; i < levelCount; i++)
                {
                    array.SetValue(Value(Obj(target + (i + 1), component), type), i);
                }
                field.SetValue(script, array);
            }
            else
            {
                field.SetValue(script, Value(Obj(target == "." ? script.name : target, component), type));
            }
        }
        return script;
    }

    static object Value(GameObject obj, Type type)
    {
        return type == typeof(GameObject) ? obj : obj.GetComponent(type);
    }
}
