// A plain stand-in for the Unity engine, not the engine: what the host sets for one frame, time, the
// cursor, the screen, and what reaches the player outside the scene.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum KeyCode { A, D, S, W, Escape }

    public enum CursorLockMode { None, Locked }

    /// <summary>
    /// Axes, keys held and presses of one frame, as the host sets them; cleared after the frame.
    /// </summary>
    public static class Input
    {
        public static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
        public static readonly HashSet<KeyCode> keysDown = new HashSet<KeyCode>();
        public static readonly HashSet<int> mouseButtonsDown = new HashSet<int>();
        public static Vector3 mousePosition;

        public static float GetAxis(string axisName)
        {
            float value;
            return axes.TryGetValue(axisName, out value) ? value : 0;
        }

        public static bool GetKey(KeyCode key)
        {
            return keys.Contains(key);
        }

        public static bool GetKeyDown(KeyCode key)
        {
            return keysDown.Contains(key);
        }

        public static bool GetMouseButtonDown(int button)
        {
            return mouseButtonsDown.Contains(button);
        }

        internal static void Clear()
        {
            axes.Clear();
            keys.Clear();
            keysDown.Clear();
            mouseButtonsDown.Clear();
        }
    }

    public static class Time
    {
        public const float frameStep = 1 / 60f;
        public static float timeScale = 1;

        public static float deltaTime
        {
            get { return frameStep * timeScale; }
        }
    }

    public static class Cursor
    {
        public static CursorLockMode lockState = CursorLockMode.None;
        public static bool visible = true;
    }

    public static class Screen
    {
        public const int width = 1280;
        public const int height = 720;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine("log " + message);
        }
    }

    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("open " + url);
        }
    }
}
