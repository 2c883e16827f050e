// Stand-in for the Unity engine (UnityEngine): only the surface the game's scripts call, run by Host
// as the engine would. Not Unity: no rendering, physics or audio output.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a null reference is false here, unlike Unity, where a destroyed object also tests
        /// false.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return (object)o != null;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.objects.Add(this);
        }

        public Transform transform { get; private set; }
        public bool activeSelf { get { return active; } }
        public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

        /// <summary>
        /// Activating runs Awake of behaviours not yet awake, and it never calls OnEnable or
        /// OnDisable, which Unity calls when an object is activated or deactivated.
        /// </summary>
        public void SetActive(bool value)
        {
            active = value;
            Wake();
        }

        /// <summary>Awake for every component not yet awake, once the object is active in the scene.</summary>
        internal void Wake()
        {
            if (Host.building || !activeInHierarchy)
                return;
            foreach (var behaviour in components.OfType<MonoBehaviour>().ToArray())
                behaviour.Awaken();
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.Wake();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T();
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour)
                Wake();
            return component;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        internal void Awaken()
        {
            if (awoken)
                return;
            awoken = true;
            Send("Awake");
        }

        /// <summary>Calls a message method (Awake, Start, Update), private or public, as the engine does.</summary>
        internal void Send(string message)
        {
            for (var type = GetType(); type != typeof(MonoBehaviour); type = type.BaseType)
            {
                var method = type.GetMethod(message, BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    Host.Guard(() => method.Invoke(this, null));
                    return;
                }
            }
        }

        /// <summary>
        /// Host runs the coroutine, so deactivating this object does not stop it here, unlike
        /// Unity; only a scene load clears it.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            Host.StartRoutine(routine);
        }
    }

    public class Transform : Component
    {
        readonly List<Transform> children = new List<Transform>();
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        public Transform parent { get; private set; }
        public int childCount { get { return children.Count; } }

        public void SetParent(Transform newParent)
        {
            if (parent != null)
                parent.children.Remove(this);
            parent = newParent;
            if (parent != null)
                parent.children.Add(this);
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public Transform FindChild(string childName)
        {
            return children.Find(child => child.name == childName);
        }

        /// <summary>
        /// The angles are added to localEulerAngles, and relativeTo is ignored, unlike Unity, which
        /// rotates in the given space.
        /// </summary>
        public void Rotate(Vector3 eulers, Space relativeTo)
        {
            localEulerAngles += eulers;
        }
    }

    public enum Space { World, Self }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static implicit operator Vector3(Vector2 v)
        {
            return new Vector3(v.x, v.y, 0);
        }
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

        public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
        public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
        public override string ToString() { return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z); }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a = 1)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white { get { return new Color(1, 1, 1); } }
        public static Color green { get { return new Color(0, 1, 0); } }
        public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f); } }
        public override string ToString() { return string.Format("RGBA({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", r, g, b, a); }
    }

    public static class Time
    {
        public static float time, deltaTime, timeScale = 1;
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine("Warning: " + message); }
        public static void LogError(object message) { Console.WriteLine("Error: " + message); }
    }

    public static class Mathf
    {
        public static int RoundToInt(float f) { return (int)Math.Round(f); }
    }

    /// <summary>Kept in memory for the life of the process.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            int value;
            return ints.TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value) { ints[key] = value; }
        public static void DeleteAll() { ints.Clear(); }
    }

    public static class Application
    {
        /// <summary>There is no browser here: the address is printed.</summary>
        public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
    }

    public class AsyncOperation
    {
        internal string scene;
        public bool allowSceneActivation = true;
        public bool isDone { get; internal set; }
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame
    {
    }

    public class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }

    public class Material : Object
    {
        public Color color = Color.white;
    }

    public class Renderer : Component
    {
        public Material sharedMaterial = new Material();
    }

    public class AudioClip : Object
    {
    }

    /// <summary>Plays nothing aloud; it records that it played.</summary>
    public class AudioSource : Behaviour
    {
        public bool isPlaying;
        public void PlayOneShot(AudioClip clip) { isPlaying = true; }
    }
}
