// Stand-in for Unity's UI, SceneManagement and EventSystems parts that the game's scripts call.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class ScrollRect : Behaviour { }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call) { listeners.Add(call); }

            public void Invoke()
            {
                foreach (Action call in listeners.ToArray())
                {
                    call();
                }
            }
        }

        public bool interactable = true;
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.LoadScene(sceneName);
        }

        public static Scene GetActiveScene()
        {
            return new Scene { name = Engine.ActiveScene };
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem
    {
        /// <summary>
        /// One instance always exists here, whereas Unity's current is null when the scene has no
        /// EventSystem.
        /// </summary>
        public static EventSystem current { get; } = new EventSystem();

        /// <summary>
        /// The UI object last clicked; the host sets it as Unity's input module does.
        /// </summary>
        public GameObject currentSelectedGameObject;
    }
}
