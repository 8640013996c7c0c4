// A plain stand-in for the Unity engine, not the engine: the scene's objects and the frame loop that
// the host drives, sending the messages as the engine does.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public static class Engine
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool loading;

        /// <summary>
        /// Builds scene n as the host registered it, then Awake and OnEnable reach what it holds.
        /// </summary>
        public static void Load(int scene)
        {
            objects.Clear();
            loading = true;
            SceneManager.scenes[scene]();
            loading = false;
            foreach (GameObject o in objects.ToArray())
            {
                if (o.activeSelf)
                {
                    o.Wake();
                }
            }
        }

        /// <summary>
        /// One frame: Start where it is due, the host's events (triggers, UI), Update and OnGUI. Then
        /// destroyed objects go, a scene load is done and the input is cleared.
        /// </summary>
        public static void Frame(Action events)
        {
            SendAll("Start");
            if (events != null)
            {
                events();
            }
            SendAll("Update");
            GUI.drawn.Clear();
            SendAll("OnGUI");
            objects.RemoveAll(o => o.destroyed);
            Input.Clear();
            if (SceneManager.sceneToLoad != null)
            {
                int scene = SceneManager.sceneToLoad.Value;
                SceneManager.sceneToLoad = null;
                Load(scene);
            }
        }

        /// <summary>
        /// The collider other enters or leaves the trigger on trigger: every behaviour there hears it.
        /// </summary>
        public static void Trigger(GameObject trigger, string message, Collider other)
        {
            foreach (Component c in trigger.components.ToArray())
            {
                if (c is MonoBehaviour && trigger.live)
                {
                    Send((MonoBehaviour)c, message, other);
                }
            }
        }

        internal static void Enable(MonoBehaviour b)
        {
            if (!b.awoken)
            {
                b.awoken = true;
                Send(b, "Awake");
            }
            if (b.enabled)
            {
                Send(b, "OnEnable");
            }
        }

        internal static T Find<T>(string tag) where T : Behaviour
        {
            foreach (GameObject o in objects)
            {
                T t = o.GetComponent<T>();
                if (t != null && t.enabled && o.live && (tag == null || o.CompareTag(tag)))
                {
                    return t;
                }
            }
            return null;
        }

        static void SendAll(string message)
        {
            foreach (GameObject o in objects.ToArray())
            {
                foreach (Component c in o.components.ToArray())
                {
                    MonoBehaviour b = c as MonoBehaviour;
                    // Start comes once, before any other of these messages.
                    if (b == null || !b.enabled || !o.live || b.started == (message == "Start"))
                    {
                        continue;
                    }
                    b.started = true;
                    Send(b, message);
                }
            }
        }

        static void Send(MonoBehaviour b, string message, params object[] args)
        {
            MethodInfo m = b.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null)
            {
                m.Invoke(b, args);
            }
        }
    }
}
