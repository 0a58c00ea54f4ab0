// Stand-in for the parts of Unity's UnityEngine assembly that the game's scripts call. It is not
// Unity: objects, components and values hold just what the scripts read and write, and Engine.cs
// plays the part of Unity's player loop.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class UnityException : Exception
    {
        public UnityException(string message) : base(message) { }
    }

    public class Object
    {
        string ownName;
        internal bool destroyed;

        public virtual string name { get { return ownName; } set { ownName = value; } }

        public static implicit operator bool(Object o)
        {
            return !(o is null) && !o.destroyed;
        }

        /// <summary>
        /// As in Unity, a destroyed object compares equal to null.
        /// </summary>
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            if (aNull || bNull)
            {
                return aNull && bNull;
            }
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static void Destroy(Object obj)
        {
            Engine.Destroy(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // A child object has its root marked persistent here, whereas Unity's
            // DontDestroyOnLoad works only on root objects and components on them, and only warns
            // for any other object.
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            go.transform.root.gameObject.persistent = true;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.Objects)
            {
                if (!go.activeInHierarchy)
                {
                    continue;
                }
                foreach (Component c in go.components)
                {
                    if (c is T found && (!(c is Behaviour b) || b.enabled))
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool persistent;
        bool active = true;

        public string tag = "Untagged";
        public int layer;
        public Transform transform { get; }

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Engine.Register(this);
        }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy
        {
            get { return !destroyed && active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (value == active)
            {
                return;
            }
            bool before = activeInHierarchy;
            active = value;
            if (before != activeInHierarchy)
            {
                Engine.ActivationChanged(this, activeInHierarchy);
            }
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
            {
                if (c is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            c.gameObject = this;
            components.Add(c);
            Engine.Added(c);
            return c;
        }

        public void SendMessage(string methodName, object value = null)
        {
            Engine.SendMessage(this, methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public T GetComponent<T>() where T : class
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get { return isEnabled; }
            set
            {
                if (value == isEnabled)
                {
                    return;
                }
                isEnabled = value;
                Engine.EnabledChanged(this);
            }
        }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.Invoke(this, methodName, time);
        }

        public void CancelInvoke()
        {
            Engine.CancelInvoke(this);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return Engine.StartCoroutine(this, routine);
        }

        public void StopAllCoroutines()
        {
            Engine.StopCoroutines(this);
        }

        public static void print(object message)
        {
            Debug.Log(message);
        }
    }

    public sealed class Coroutine
    {
        internal MonoBehaviour owner;
        internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
        internal object waiting;
        internal bool done;
    }

    public class Transform : Component
    {
        Vector3 local;
        Transform parentTransform;
        readonly List<Transform> children = new List<Transform>();

        public Vector3 localScale = Vector3.one;

        public Vector3 localPosition { get { return local; } set { local = value; } }

        /// <summary>
        /// World position here is the parent's position plus the local offset; unlike Unity, the
        /// parent's rotation and scale, localScale included, are not applied.
        /// </summary>
        public Vector3 position
        {
            get { return parentTransform == null ? local : parentTransform.position + local; }
            set { local = parentTransform == null ? value : value - parentTransform.position; }
        }

        public Transform parent
        {
            get { return parentTransform; }
            set { SetParent(value); }
        }

        public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

        public int childCount { get { return children.Count; } }

        public Transform GetChild(int index)
        {
            if (index < 0 || index >= children.Count)
            {
                throw new UnityException("Transform child out of bounds");
            }
            return children[index];
        }

        public void SetParent(Transform newParent)
        {
            Vector3 world = position;
            parentTransform?.children.Remove(this);
            parentTransform = newParent;
            newParent?.children.Add(this);
            position = world;
        }

        internal IEnumerable<Transform> Children { get { return children; } }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z = 0f)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 one { get { return new Vector3(1, 1, 1); } }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

        public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
        {
            t = Mathf.Clamp(t, 0f, 1f);
            return a + (b - a) * t;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1f)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
        public static Color black { get { return new Color(0, 0, 0); } }

        /// <summary>
        /// Colors compare exactly here, while Unity's Color equality is approximate and treats
        /// nearly equal colors as equal.
        /// </summary>
        public static bool operator ==(Color x, Color y) { return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a; }
        public static bool operator !=(Color x, Color y) { return !(x == y); }
        public override bool Equals(object other) { return other is Color c && c == this; }
        public override int GetHashCode() { return (r, g, b, a).GetHashCode(); }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public static class Mathf
    {
        public static float Clamp(float value, float min, float max)
        {
            return value < min ? min : value > max ? max : value;
        }
    }

    /// <summary>
    /// An orthographic camera at z = -10 looking at the origin, 100 pixels to a world unit, on a
    /// 1080 by 1920 screen.
    /// </summary>
    public class Camera : Behaviour
    {
        const float PixelsPerUnit = 100f, Depth = 10f;

        /// <summary>
        /// A fixed instance attached to no GameObject, so reading its transform or gameObject
        /// fails; Unity's Camera.main is the enabled camera tagged MainCamera, or null if there is
        /// none.
        /// </summary>
        public static Camera main { get; } = new Camera();

        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            return new Vector3(p.x * PixelsPerUnit + 540f, p.y * PixelsPerUnit + 960f, p.z + Depth);
        }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            return new Vector3((p.x - 540f) / PixelsPerUnit, (p.y - 960f) / PixelsPerUnit, p.z - Depth);
        }
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    /// <summary>
    /// The pointer, moved and pressed by the host that feeds the player's input.
    /// </summary>
    public static class Input
    {
        public static Vector3 mousePosition;
        internal static bool held, wasHeld;

        /// <summary>
        /// Only button 0 is modeled, so any other button reads false here, unlike Unity, which also
        /// reports the right and middle buttons.
        /// </summary>
        public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
        public static bool GetMouseButton(int button) { return button == 0 && held; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Engine.Print(Convert.ToString(message, CultureInfo.InvariantCulture));
        }

        public static void LogError(object message)
        {
            Engine.Print("Error: " + message);
        }
    }

    public static class Time
    {
        public static float timeScale = 1f;
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// Saved integers. When FilePath is set they are read from and written to that file, as a
    /// device keeps them between starts; otherwise they live in memory only.
    /// </summary>
    public static class PlayerPrefs
    {
        static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>(StringComparer.Ordinal);
        static string path;

        public static string FilePath
        {
            get { return path; }
            set
            {
                path = value;
                values.Clear();
                if (path != null && File.Exists(path))
                {
                    foreach (string line in File.ReadAllLines(path))
                    {
                        int tab = line.LastIndexOf('\t');
                        if (tab > 0 && int.TryParse(line.Substring(tab + 1), out int v))
                        {
                            values[line.Substring(0, tab)] = v;
                        }
                    }
                }
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return values.TryGetValue(key, out int v) ? v : defaultValue;
        }

        /// <summary>
        /// Each SetInt rewrites the whole file at once, whereas Unity keeps changes in memory until
        /// Save is called or the application quits.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            values[key] = value;
            if (path != null)
            {
                File.WriteAllLines(path, values.Select(kv => kv.Key + "\t" + kv.Value));
            }
        }

        public static IEnumerable<KeyValuePair<string, int>> All { get { return values; } }
    }

    public enum RuntimePlatform { OSXEditor, WindowsEditor, LinuxPlayer, Android, IPhonePlayer }

    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>
        /// These are fixed, writable fields here; in Unity they are read-only properties that
        /// report the running device.
        /// </summary>
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
        public static string identifier = "com.example.hairsalon";
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>
        /// Only prints the address, whereas Unity opens it in the browser or the app that handles
        /// it.
        /// </summary>
        public static void OpenURL(string url)
        {
            Engine.Print("OpenURL: " + url);
        }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        /// <summary>
        /// Any name is accepted and a name never set reads false, whereas Unity logs a warning when
        /// the controller has no such parameter.
        /// </summary>
        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
    }

    /// <summary>
    /// A named placeholder for an image.
    /// </summary>
    public class Sprite : Object
    {
        public Sprite(string name)
        {
            this.name = name;
        }
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
        public bool enabled = true;
    }

    /// <summary>
    /// A 2D collider as an axis-aligned box of size around the object's position plus offset.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Vector3 size = Vector3.one;
        public Vector3 offset;

        /// <summary>
        /// The box ignores rotation and scale, unlike Unity's colliders; a point exactly on the
        /// edge counts as inside, while Overlaps needs strict overlap.
        /// </summary>
        public bool OverlapPoint(Vector3 point)
        {
            Vector3 c = transform.position + offset;
            return Math.Abs(point.x - c.x) <= size.x / 2 && Math.Abs(point.y - c.y) <= size.y / 2;
        }

        internal bool Overlaps(Collider2D other)
        {
            Vector3 a = transform.position + offset, b = other.transform.position + other.offset;
            return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
        }
    }

    public class BoxCollider2D : Collider2D { }

    /// <summary>
    /// An edge collider here is the same box as any other collider, unlike Unity, where it is a
    /// chain of line segments with no area.
    /// </summary>
    public class EdgeCollider2D : Collider2D { }

    public class CustomYieldInstruction { }

    /// <summary>
    /// Unity's WaitForSeconds derives from YieldInstruction, not from CustomYieldInstruction as
    /// here.
    /// </summary>
    public class WaitForSeconds : CustomYieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public class WaitUntil : CustomYieldInstruction
    {
        internal readonly Func<bool> predicate;

        public WaitUntil(Func<bool> predicate)
        {
            this.predicate = predicate;
        }
    }
}
