// Stand-in for the Unity engine: only the members the game's scripts call, plus Engine, the host's part
// (load a scene, run a frame). Not Unity: no rendering, physics, hierarchy or editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        internal virtual bool Destroyed => destroyed;

        static bool Dead(Object o) => (object)o == null || o.Destroyed;

        public static implicit operator bool(Object o) => !Dead(o);
        public static bool operator ==(Object a, Object b) =>
            (object)b == null ? Dead(a) : (object)a == null ? Dead(b) : (object)a == b;
        public static bool operator !=(Object a, Object b) => !(a == b);

        /// <summary>
        /// Here Destroy takes effect at once, so Find and tag searches miss the object straight
        /// away; Unity defers the destruction to the end of the frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            obj.destroyed = true;
            if (obj is GameObject go)
                Engine.objects.Remove(go);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            (target as GameObject ?? ((Component)target).gameObject).kept = true;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(Object)original).gameObject;
            var clone = new GameObject(source.name + "(Clone)") { tag = source.tag };
            clone.transform.position = position;
            foreach (Component part in source.components.Skip(1))
            {
                var copy = (Component)part.MemberwiseClone();
                copy.gameObject = clone;
                copy.awoken = copy.started = false;
                clone.components.Add(copy);
            }
            clone.SetActive(source.activeSelf);
            return original is GameObject ? (T)(Object)clone : (T)(Object)clone.components[source.components.IndexOf((Component)(Object)original)];
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public readonly Transform transform;
        internal readonly List<Component> components = new List<Component>();
        internal bool kept;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Engine.objects.Add(this);
        }

        public Renderer renderer => GetComponent<Renderer>();

        public void SetActive(bool value)
        {
            activeSelf = value;
            Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var part = new T { gameObject = this };
            components.Add(part);
            part.Wake();
            return part;
        }

        public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

        public void SendMessage(string methodName, object value)
        {
            foreach (Component part in components.ToList())
                part.Call(methodName, value);
        }

        internal void Wake()
        {
            foreach (Component part in components.ToList())
                part.Wake();
        }

        /// <summary>
        /// Inactive objects are found here too; Unity's Find returns only active objects.
        /// </summary>
        public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);

        public static GameObject FindWithTag(string tag) => FindGameObjectsWithTag(tag).FirstOrDefault();

        /// <summary>
        /// This includes inactive objects, and an unknown tag gives an empty array; Unity returns
        /// only active objects and throws for a tag that is not defined.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.objects.Where(o => o.tag == tag).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        internal bool awoken, started;

        public Transform transform => gameObject.transform;

        internal override bool Destroyed => destroyed || gameObject.destroyed;

        internal bool Running => !Destroyed && gameObject.activeSelf;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal void Wake()
        {
            if (awoken || Engine.loading || !Running)
                return;
            awoken = true;
            Call("Awake");
        }

        internal void Call(string method, params object[] args)
        {
            if (Running)
                GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public class Transform : Component
    {
        public Vector3 position;
    }

    public class MonoBehaviour : Component
    {
        public static void print(object message) => Console.WriteLine(message);

        public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class Material
    {
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();

        public void SetFloat(string name, float value) => floats[name] = value;

        public float GetFloat(string name) => floats.GetValueOrDefault(name);
    }

    public static class Shader
    {
        static readonly Dictionary<string, float> globals = new Dictionary<string, float>();

        public static void SetGlobalFloat(string name, float value) => globals[name] = value;

        public static float GetGlobalFloat(string name) => globals.GetValueOrDefault(name);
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
    }

    public struct Quaternion
    {
        public static readonly Quaternion identity = new Quaternion();
    }

    public static class Random
    {
        static readonly System.Random source = new System.Random();

        public static int Range(int min, int max) => source.Next(min, max);
    }

    public static class Mathf
    {
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0f, 1f);
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    public enum KeyCode { None, Escape }

    /// <summary>The host sets the input that this frame sees.</summary>
    public static class Input
    {
        public static float vertical;
        public static int touchCount;
        public static KeyCode keyDown;

        /// <summary>
        /// The axis value changes at once with no smoothing, and an unknown axis name gives 0;
        /// Unity smooths keyboard axes and throws for an axis that is not set up.
        /// </summary>
        public static float GetAxis(string axisName) => axisName == "Vertical" ? vertical : 0f;

        public static bool GetKeyDown(KeyCode key) => key != KeyCode.None && key == keyDown;
    }

    public enum RuntimePlatform { Android }

    public static class Application
    {
        /// <summary>Set by Quit; the host ends when it sees it.</summary>
        public static bool quitRequested;

        /// <summary>
        /// Always Android here, whatever machine the code runs on.
        /// </summary>
        public static RuntimePlatform platform => RuntimePlatform.Android;

        /// <summary>
        /// Only sets a flag that the host loop checks; Unity closes the player.
        /// </summary>
        public static void Quit() => quitRequested = true;
    }

    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        /// <summary>
        /// The values live only in memory for this process; Unity keeps them between runs.
        /// </summary>
        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value) => ints[key] = value;
    }

    public class WaitForSeconds
    {
        internal float seconds;

        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }

    public class AddComponentMenuAttribute : Attribute
    {
        public AddComponentMenuAttribute(string menuName) { }
    }

    /// <summary>The engine's own part: the scene, its load, and the frame loop that calls the scripts.</summary>
    public static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static bool loading;
        static readonly List<Routine> routines = new List<Routine>();

        class Routine
        {
            internal MonoBehaviour owner;
            internal IEnumerator steps;
            internal float wait;
        }

        /// <summary>Destroys every object DontDestroyOnLoad did not keep, builds the scene anew, then wakes it.</summary>
        public static void LoadScene(Action build)
        {
            foreach (GameObject o in objects.ToList())
                if (!o.kept)
                    Object.Destroy(o);
            loading = true;
            build();
            loading = false;
            foreach (GameObject o in objects.ToList())
                o.Wake();
        }

        /// <summary>A prefab: an object held for Instantiate, out of the scene.</summary>
        public static GameObject Asset(string name, string tag)
        {
            var prefab = new GameObject(name) { tag = tag };
            objects.Remove(prefab);
            return prefab;
        }

        /// <summary>One frame: Start for new scripts, Update, coroutines, LateUpdate.</summary>
        public static void Frame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            for (var fresh = Scripts(false); fresh.Count > 0; fresh = Scripts(false))
                foreach (Component part in fresh.Where(p => p.Running))
                {
                    part.started = true;
                    part.Call("Start");
                }
            foreach (Component part in Scripts(true))
                part.Call("Update");
            foreach (Routine routine in routines.ToList())
            {
                routine.wait -= deltaTime;
                if (routine.wait > 0f && routine.owner)
                    continue;
                routines.Remove(routine);
                if (routine.owner)
                    Resume(routine.owner, routine.steps);
            }
            foreach (Component part in Scripts(true))
                part.Call("LateUpdate");
        }

        static List<Component> Scripts(bool started) =>
            objects.SelectMany(o => o.components).Where(p => p is MonoBehaviour && p.Running && p.started == started).ToList();

        internal static void Resume(MonoBehaviour owner, IEnumerator steps)
        {
            if (steps.MoveNext())
                routines.Add(new Routine { owner = owner, steps = steps, wait = (steps.Current as WaitForSeconds)?.seconds ?? 0f });
        }
    }
}
