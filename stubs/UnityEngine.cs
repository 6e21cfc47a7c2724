// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Events and
// UnityEngine.SceneManagement): the members that the scripts call, over one in-memory world that
// Engine runs in fixed frames of game time. What a player would see or hear is one console line.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        static bool Alive(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        // As in Unity, a destroyed object is == null and false as a bool.
        public static bool operator ==(Object a, Object b) => !(Alive(a) || Alive(b)) || ReferenceEquals(a, b);
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => Alive(o);
        public override bool Equals(object other) => other is Object o && this == o;
        public override int GetHashCode() => base.GetHashCode();

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) => Engine.doomed.Add((obj, Engine.now + t));
        /// <summary>
        /// Only a GameObject may be passed here, and a component makes the cast throw. Unity also
        /// accepts a component and keeps the object it sits on.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) => ((GameObject)target).kept = true;

        /// <summary>
        /// The copy is an empty object named after the original plus (Clone), and the rotation is
        /// ignored. Unity's Instantiate copies the whole object with its components.
        /// </summary>
        public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
        {
            var copy = new GameObject(original.name + "(Clone)");
            Console.WriteLine($"instantiated {copy.name} at {position}");
            return copy;
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object =>
            Engine.objects.Where(o => includeInactive || o.activeSelf)
                .SelectMany(o => o.components.Prepend<Object>(o)).OfType<T>().ToArray();
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
            Engine.objects.Add(this);
        }

        public static GameObject Find(string name) => FindObjectsOfType<GameObject>(false).FirstOrDefault(o => o.name == name);

        /// <summary>
        /// Activating wakes any components not yet awoken, and deactivating drops the object's
        /// coroutines. No OnEnable or OnDisable is sent, though Unity sends both.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            if (value)
            {
                components.ForEach(Engine.Awake);
            }
            else
            {
                Engine.routines.RemoveAll(r => r.owner.gameObject == this);
            }
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this, name = name };
            components.Add(component);
            if (activeSelf)
            {
                Engine.Awake(component);
            }
            return component;
        }

        public void SendMessage(string methodName)
        {
            var receivers = components.OfType<MonoBehaviour>().Where(b => Engine.Call(b, methodName)).ToList();
            if (receivers.Count == 0)
            {
                Debug.LogError($"SendMessage {methodName} has no receiver!");
            }
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// The routine runs at once to its first yield, as in Unity. No Coroutine handle comes
        /// back, though Unity's StartCoroutine returns one.
        /// </summary>
        public void StartCoroutine(IEnumerator routine) => Engine.Step(new Engine.Routine { owner = this, body = routine });

        public static void print(object message) => Debug.Log(message);
    }

    public class Animator : Behaviour
    {
        /// <summary>
        /// Only prints the state name: no controller is checked and no animation events are raised,
        /// unlike Unity's Animator.
        /// </summary>
        public void Play(string stateName) => Console.WriteLine($"animation {name}: {stateName}");
    }

    public class AudioSource : Behaviour
    {
        public void Play() => Console.WriteLine($"sound {name}");
    }

    public class Camera : Behaviour
    {
        /// <summary>
        /// The first enabled camera on a shown object counts as the main one. Unity instead picks
        /// the enabled camera tagged MainCamera.
        /// </summary>
        public static Camera main => FindObjectsOfType<Camera>(false).FirstOrDefault(c => c.enabled);

        // The screen is the plane z = 0, and a ray goes straight into it.
        public Ray ScreenPointToRay(Vector3 pos) => new Ray(new Vector3(pos.x, pos.y, 0), new Vector3(0, 0, 1));
    }

    public struct Ray
    {
        readonly Vector3 origin, direction;

        public Ray(Vector3 origin, Vector3 direction)
        {
            this.origin = origin;
            this.direction = direction;
        }

        public Vector3 GetPoint(float distance) => origin + direction * distance;
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
        public override string ToString() => FormattableString.Invariant($"({x}, {y}, {z})");
    }

    public struct Quaternion
    {
        /// <summary>
        /// This struct holds no rotation data, so identity is just its default value. Unity's
        /// identity is the rotation (0, 0, 0, 1).
        /// </summary>
        public static readonly Quaternion identity = new Quaternion();
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            a = 1f;
        }
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int minInclusive, int maxExclusive) => source.Next(minInclusive, maxExclusive);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        static KeyCode? pressedKey, key;
        static bool pressedTouch, touch;

        public static Vector3 mousePosition { get; private set; }

        public static bool GetKeyDown(KeyCode k) => key == k;
        public static bool GetMouseButtonDown(int button) => button == 0 && touch;

        // Not Unity's: the player presses a key or touches the screen for the next frame.
        public static void Press(KeyCode k) => pressedKey = k;

        public static void Touch(float x, float y)
        {
            pressedTouch = true;
            mousePosition = new Vector3(x, y, 0);
        }

        internal static void NextFrame()
        {
            key = pressedKey;
            touch = pressedTouch;
            pressedKey = null;
            pressedTouch = false;
        }
    }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only, so they last only as long as the process. Unity writes them
        /// to the device's storage.
        /// </summary>
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.TryGetValue(key, out var value) ? value : 0;
        public static void SetInt(string key, int value) => ints[key] = value;
        public static void DeleteKey(string key) => ints.Remove(key);
        public static void DeleteAll() => ints.Clear();
    }

    public static class Application
    {
        public static void OpenURL(string url) => Console.WriteLine($"open {url}");
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine($"log {message}");
        public static void LogWarning(object message) => Console.WriteLine($"warning {message}");
        public static void LogError(object message) => Console.WriteLine($"error {message}");
    }

    public static class Time
    {
        public static float timeScale { get; set; } = 1f;
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    /// <summary>
    /// Not Unity's: runs the world for the player and the tests. Each frame runs Start where it is
    /// due, then Update, the coroutines and LateUpdate, then the end of the frame: delayed
    /// Destroys and a scene load.
    /// </summary>
    public static class Engine
    {
        public const float FrameTime = 0.02f;
        const double Slack = 1e-4;

        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Routine> routines = new List<Routine>();
        internal static readonly List<(Object target, double at)> doomed = new List<(Object, double)>();
        internal static double now;
        static int frame;
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        internal class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public double wake;
            public int frame;
        }

        /// <summary>Runs the game for that many seconds of frames, one frame at least.</summary>
        public static void Run(float seconds)
        {
            for (int i = Math.Max(1, (int)Math.Round(seconds / FrameTime)); i > 0; i--)
            {
                Frame();
            }
        }

        /// <summary>Empties the world, and PlayerPrefs with it.</summary>
        public static void Clear()
        {
            objects.ToList().ForEach(Remove);
            routines.Clear();
            doomed.Clear();
            SceneManager.pending = null;
            PlayerPrefs.DeleteAll();
            Time.timeScale = 1f;
        }

        static void Frame()
        {
            now += FrameTime * Time.timeScale;
            frame++;
            Input.NextFrame();
            var live = objects.SelectMany(o => o.components).OfType<MonoBehaviour>().ToList();
            foreach (var b in live.Where(b => !b.started && Runs(b)))
            {
                b.started = true;
                Call(b, "Start");
            }
            live.Where(Runs).ToList().ForEach(b => Call(b, "Update"));
            foreach (var r in routines.Where(r => r.frame < frame && now >= r.wake - Slack).ToList())
            {
                Step(r);
            }
            live.Where(Runs).ToList().ForEach(b => Call(b, "LateUpdate"));
            foreach (var d in doomed.Where(d => now >= d.at - Slack).ToList())
            {
                doomed.Remove(d);
                Remove(d.target);
            }
            SceneManager.EndOfFrame();
        }

        static bool Runs(MonoBehaviour b) => b && b.enabled && b.gameObject.activeSelf;

        internal static void Remove(Object target)
        {
            target.destroyed = true;
            if (target is GameObject o && objects.Remove(o))
            {
                o.components.ForEach(c => c.destroyed = true);
            }
        }

        internal static void Awake(Component c)
        {
            if (c is MonoBehaviour b && !b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
        }

        /// <summary>Calls the behaviour's own method of that name, as Unity does; false when it has none.</summary>
        internal static bool Call(MonoBehaviour b, string name)
        {
            var key = (b.GetType(), name);
            if (!methods.TryGetValue(key, out var method))
            {
                methods[key] = method = b.GetType().GetMethod(name,
                    BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            }
            method?.Invoke(b, BindingFlags.DoNotWrapExceptions, null, null, null);
            return method != null;
        }

        /// <summary>Runs a coroutine to its next yield, and keeps it while it waits.</summary>
        internal static void Step(Routine r)
        {
            routines.Remove(r);
            if (r.owner && r.owner.gameObject.activeSelf && r.body.MoveNext())
            {
                r.wake = now + ((r.body.Current as WaitForSeconds)?.seconds ?? 0);
                r.frame = frame;
                routines.Add(r);
            }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public class UnityEvent
    {
        UnityAction calls;

        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Button : Behaviour
    {
        public bool interactable { get; set; } = true;
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public enum LoadSceneMode
    {
        Single
    }

    public static class SceneManager
    {
        static int active;
        internal static int? pending;

        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        public static Scene GetActiveScene() => new Scene { buildIndex = active };

        // A scene loads at the end of the frame: all but the DontDestroyOnLoad objects go.
        internal static void EndOfFrame()
        {
            if (pending is int index)
            {
                pending = null;
                Engine.objects.Where(o => !o.kept).ToList().ForEach(Engine.Remove);
                active = index;
                Console.WriteLine($"scene {index} loaded");
                sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
            }
        }
    }
}
