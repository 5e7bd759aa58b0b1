// A plain stand-in for the Unity engine's player loop. Not a Unity API: the host drives it, a
// frame at a time at a fixed real step, and registers a builder for each scene name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        public const float Step = 1f / 60f;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static string pendingScene;
        internal static string sceneName = "";
        internal static double clock;

        static readonly Dictionary<string, Action> builders = new Dictionary<string, Action>();
        static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
        static readonly List<Timer> timers = new List<Timer>();
        static int frame;

        /// <summary>
        /// A coroutine (routine set) or a delayed call (Invoke, a timed Destroy), due on scaled time.
        /// </summary>
        class Timer
        {
            public MonoBehaviour owner;
            public IEnumerator routine;
            public Action act;
            public double due;
            public int frame;
        }

        /// <summary>
        /// Every object of the loaded scene, hidden ones too, in the order they were made.
        /// </summary>
        public static IReadOnlyList<GameObject> Objects
        {
            get { return objects; }
        }

        public static void Register(string scene, Action build)
        {
            builders[scene] = build;
        }

        public static void LoadPrefs(string path)
        {
            PlayerPrefs.Open(path);
        }

        public static IEnumerable<string> SavedPrefs()
        {
            return PlayerPrefs.Lines();
        }

        public static void Run(float seconds)
        {
            for (var i = (int)Math.Round(seconds / Step); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>
        /// Pending scene load; Awake on objects active for the first time; Start before a script's
        /// first Update; Update; the coroutines and delayed calls that are due; LateUpdate.
        /// </summary>
        public static void Frame()
        {
            if (pendingScene != null)
            {
                LoadPending();
            }
            frame++;
            Time.deltaTime = Step * Time.timeScale;
            clock += Time.deltaTime;
            var scripts = Scripts();
            foreach (var script in scripts.Where(s => !s.awoken && Live(s)))
            {
                script.awoken = true;
                Call(script, "Awake", null);
            }
            foreach (var script in scripts.Where(s => !s.started && s.enabled && Live(s)))
            {
                script.started = true;
                Call(script, "Start", null);
            }
            foreach (var script in scripts.Where(s => s.started && s.enabled && Live(s)))
            {
                Call(script, "Update", null);
            }
            foreach (var timer in timers.ToArray())
            {
                if (timers.Contains(timer) && timer.frame < frame && clock + 1e-4 >= timer.due)
                {
                    Fire(timer);
                }
            }
            foreach (var script in Scripts().Where(s => s.started && s.enabled))
            {
                Call(script, "LateUpdate", null);
            }
        }

        static List<MonoBehaviour> Scripts()
        {
            return objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
        }

        static bool Live(MonoBehaviour script)
        {
            return script && script.gameObject.activeInHierarchy;
        }

        static void LoadPending()
        {
            var name = pendingScene;
            pendingScene = null;
            foreach (var obj in objects.ToArray())
            {
                obj.Remove();
            }
            timers.Clear();
            sceneName = name;
            Console.WriteLine("scene " + name);
            if (builders.TryGetValue(name, out var build))
            {
                build();
            }
            else
            {
                Console.WriteLine("Scene '" + name + "' couldn't be loaded: no builder is registered under that name");
            }
        }

        internal static void Schedule(MonoBehaviour owner, float delay, Action act)
        {
            timers.Add(new Timer { owner = owner, act = act, due = clock + delay, frame = frame });
        }

        internal static void StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var timer = new Timer { owner = owner, routine = routine };
            timers.Add(timer);
            Advance(timer);
        }

        static void Fire(Timer timer)
        {
            if (timer.routine != null)
            {
                Advance(timer);
                return;
            }
            timers.Remove(timer);
            Guard(timer.act);
        }

        static void Advance(Timer timer)
        {
            var more = false;
            Guard(() => more = timer.routine.MoveNext());
            if (!more)
            {
                timers.Remove(timer);
                return;
            }
            timer.frame = frame;
            timer.due = clock + ((timer.routine.Current as WaitForSeconds)?.seconds ?? 0f);
        }

        /// <summary>
        /// Ends the coroutines of hidden or destroyed objects and the delayed calls of destroyed ones.
        /// </summary>
        internal static void Purge()
        {
            timers.RemoveAll(t => t.owner != null && (!t.owner || t.routine != null && !t.owner.gameObject.activeInHierarchy));
        }

        /// <summary>
        /// Calls a script's method by name, whatever its access, with no argument or one.
        /// </summary>
        internal static void Call(MonoBehaviour script, string name, object value)
        {
            var count = value == null ? 0 : 1;
            var key = (script.GetType(), name, count);
            if (!methods.TryGetValue(key, out var method))
            {
                method = methods[key] = script.GetType()
                    .GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == count);
            }
            if (method != null)
            {
                Guard(() => method.Invoke(script, value == null ? null : new[] { value }));
            }
        }

        /// <summary>
        /// As in Unity, an exception in a script is logged and the frame goes on.
        /// </summary>
        static void Guard(Action act)
        {
            try
            {
                act();
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null)
                {
                    e = e.InnerException;
                }
                Console.WriteLine(e.GetType().Name + ": " + e.Message);
            }
        }
    }
}
