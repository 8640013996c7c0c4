// A plain stand-in for the Unity engine, not the engine: the built-in components and assets the
// scripts use. Sounds are printed, a line each, rather than heard; GUI text is kept for the frame.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
    }

    public class Font : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
            Console.WriteLine("play " + clip.name + " on " + gameObject.name);
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("stop " + clip.name + " on " + gameObject.name);
        }

        public void PlayOneShot(AudioClip clip)
        {
            Console.WriteLine("sound " + clip.name + " on " + gameObject.name);
        }
    }

    public class Rigidbody : Component
    {
        public bool freezeRotation;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public GameObject gameObject;
    }

    public class Light : Behaviour
    {
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The enabled Camera on the object tagged "MainCamera".
        /// </summary>
        public static Camera main
        {
            get { return Engine.Find<Camera>("MainCamera"); }
        }
    }

    public class GUISkin
    {
        public Font font;
    }

    public static class GUI
    {
        public static readonly GUISkin skin = new GUISkin();

        /// <summary>
        /// The text drawn in the last frame, for the host to show.
        /// </summary>
        public static readonly List<string> drawn = new List<string>();

        public static void Box(Rect position, string text)
        {
            drawn.Add(text);
        }

        public static string TextArea(Rect position, string text)
        {
            drawn.Add(text);
            return text;
        }
    }
}
