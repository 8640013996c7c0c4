// A plain stand-in for the Unity engine, not the engine: scenes, the audio mixer, UI selection and the
// UI controls that the host clicks.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// The builds of the scenes, by build index, as the host registers them.
        /// </summary>
        public static readonly List<Action> scenes = new List<Action>();
        internal static int? sceneToLoad;

        /// <summary>
        /// Done at the end of the frame: every object goes and the scene is built again.
        /// </summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Console.WriteLine("load scene " + sceneBuildIndex);
            sceneToLoad = sceneBuildIndex;
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object
    {
        /// <summary>
        /// The exposed parameters and their values.
        /// </summary>
        public readonly Dictionary<string, float> parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            if (!parameters.ContainsKey(name))
            {
                return false;
            }
            parameters[name] = value;
            return true;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public GameObject currentSelectedGameObject { get; private set; }

        public static EventSystem current
        {
            get { return Engine.Find<EventSystem>(null); }
        }

        public void SetSelectedGameObject(GameObject selected)
        {
            currentSelectedGameObject = selected;
            Console.WriteLine("select " + selected.name);
        }
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public Action onClick;
    }

    public class Slider : Behaviour
    {
        public Action<float> onValueChanged;
    }
}
