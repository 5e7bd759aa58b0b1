/*
 * Runs a list of timed actions set up in the Inspector. Awake dispatches each Entry by its Action,
 * and each entry waits its own delay in seconds. Activate and Deactivate toggle the target,
 * Destroy removes it, and ReloadLevel loads the first loaded scene again by name.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectActivator : MonoBehaviour
    {
        public enum Action
        {
            Activate,
            Deactivate,
            Destroy,
            ReloadLevel,
            Call,
        }

        [Serializable]
        public class Entries
        {
            public Entry[] entries;
        }

        [Serializable]
        public class Entry
        {
            public GameObject target;
            public Action action;
            public float delay;

        }

        /// <summary>
        /// Holds the array inside a serializable wrapper for the Inspector.
        /// </summary>
        public Entries entries = new Entries();

        void Awake()
        {
            // Every coroutine starts in the same Awake, so delays are measured from load: entries
            // with delays 1 and 3 fire at 1 s and 3 s, not 4 s.
            foreach (var entry in entries.entries)
            {
                switch (entry.action)
                {
                    case Action.Activate:
                        StartCoroutine(Activate(entry));
                        break;
                    case Action.Deactivate:
                        StartCoroutine(Deactivate(entry));
                        break;
                    case Action.Destroy:
                        // Uses Unity's own delayed Destroy instead of a coroutine.
                        Destroy(entry.target, entry.delay);
                        break;
                    case Action.ReloadLevel:
                        StartCoroutine(ReloadLevel(entry));
                        break;
                }
            }
        }

        private IEnumerator Activate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(true);
        }

        private IEnumerator Deactivate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(false);
        }

        private IEnumerator ReloadLevel(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            // GetSceneAt(0) is the first currently loaded scene, which may differ from this
            // object's scene when several are loaded.
            SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
        }
    }
}
