using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Example
{
    /// <summary>
    /// Unity's host part: loads the scenes that Scenes builds, runs the frames and feeds the
    /// player's input, one command at a time:
    /// load SCENE | click NAME | drag NAME X Y | tap X Y | wait SECONDS | show NAME | prefs |
    /// net on | net off
    /// </summary>
    public class GameHost
    {
        public const float FrameTime = 1f / 30f;
        const float DragStep = 0.1f;

        /// <summary>
        /// A new start of the game at "menu"; prefsFile keeps PlayerPrefs across starts, and with
        /// none they start empty.
        /// </summary>
        public GameHost(string prefsFile = null)
        {
            Engine.Reset();
            PlayerPrefs.FilePath = prefsFile;
            Scenes.Register();
            Load("menu");
        }

        public void Run(string line)
        {
            string[] words = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 0)
            {
                return;
            }
            try
            {
                switch (words[0] + "/" + words.Length)
                {
                    case "load/2": Load(words[1]); break;
                    case "click/2": Click(words[1]); break;
                    case "drag/4": Drag(words[1], Number(words[2]), Number(words[3])); break;
                    case "tap/3": Tap(Number(words[1]), Number(words[2])); break;
                    case "wait/2": Wait(Number(words[1])); break;
                    case "show/2": Show(words[1]); break;
                    case "prefs/1": Prefs(); break;
                    case "net/2": Net(words[1] == "on"); break;
                    default: Engine.Print("? " + line); break;
                }
            }
            catch (ArgumentException e)
            {
                Engine.Print("? " + e.Message);
            }
        }

        static float Number(string word)
        {
            return float.Parse(word, CultureInfo.InvariantCulture);
        }

        public void Load(string scene)
        {
            Engine.LoadScene(scene);
            Engine.Frame(FrameTime);
        }

        public static GameObject Find(string name)
        {
            GameObject go = Engine.Find(name);
            if (go == null)
            {
                throw new ArgumentException("no object named " + name + " in " + Engine.ActiveScene);
            }
            return go;
        }

        /// <summary>
        /// Presses the UI button: its onClick runs with it as the selected object, then a frame.
        /// A button that is inactive or not interactable does nothing.
        /// </summary>
        public void Click(string name)
        {
            GameObject go = Find(name);
            Button button = go.GetComponent<Button>();
            if (button == null || !go.activeInHierarchy || !button.interactable || !button.enabled)
            {
                Engine.Print("click " + name + ": not a button that can be pressed now");
                return;
            }
            EventSystem.current.currentSelectedGameObject = go;
            button.onClick.Invoke();
            Engine.Frame(FrameTime);
        }

        /// <summary>
        /// Presses the mouse on the object, moves it in small steps to the world point (x, y), a
        /// frame a step, and releases it there.
        /// </summary>
        public void Drag(string name, float x, float y)
        {
            GameObject go = Find(name);
            Vector3 from = go.transform.position, to = new Vector3(x, y, from.z);
            Input.mousePosition = Camera.main.WorldToScreenPoint(from);
            if (Engine.Press(go) == null)
            {
                Engine.Release();
                Engine.Print("drag " + name + ": nothing there to press");
                return;
            }
            Engine.Frame(FrameTime);
            float distance = (float)Math.Sqrt((to.x - from.x) * (to.x - from.x) + (to.y - from.y) * (to.y - from.y));
            int steps = Math.Max(1, (int)Math.Ceiling(distance / DragStep));
            for (int i = 1; i <= steps; i++)
            {
                Input.mousePosition = Camera.main.WorldToScreenPoint(Vector3.Lerp(from, to, (float)i / steps));
                Engine.Frame(FrameTime);
            }
            Engine.Release();
            Engine.Frame(FrameTime);
        }

        public void Tap(float x, float y)
        {
            Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
            Engine.Press();
            Engine.Frame(FrameTime);
            Engine.Release();
            Engine.Frame(FrameTime);
        }

        public void Wait(float seconds)
        {
            for (float t = 0; t < seconds - FrameTime / 2; t += FrameTime)
            {
                Engine.Frame(FrameTime);
            }
        }

        /// <summary>
        /// Prints the object and its children: active, position, sprite, colour, text.
        /// </summary>
        public void Show(string name)
        {
            Show(Find(name).transform, "");
        }

        static void Show(Transform t, string indent)
        {
            GameObject go = t.gameObject;
            string line = indent + go.name + " active=" + go.activeSelf + " pos=" + t.position;
            SpriteRenderer renderer = go.GetComponent<SpriteRenderer>();
            Image image = go.GetComponent<Image>();
            Sprite sprite = renderer != null ? renderer.sprite : image?.sprite;
            if (sprite != null)
            {
                line += " sprite=" + sprite.name;
            }
            if (renderer != null)
            {
                line += " color=" + renderer.color + (renderer.enabled ? "" : " hidden");
            }
            Button button = go.GetComponent<Button>();
            if (button != null && !button.interactable)
            {
                line += " locked";
            }
            Text text = go.GetComponent<Text>();
            if (text != null)
            {
                line += " text=" + text.text;
            }
            Engine.Print(line);
            for (int i = 0; i < t.childCount; i++)
            {
                Show(t.GetChild(i), indent + "  ");
            }
        }

        public void Prefs()
        {
            foreach (var pref in PlayerPrefs.All.ToList())
            {
                Engine.Print(pref.Key + " = " + pref.Value);
            }
        }

        public void Net(bool on)
        {
            Application.internetReachability = on ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
            Engine.Print("internet " + (on ? "on" : "off"));
        }
    }
}
