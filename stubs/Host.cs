// Stand-in for the Unity engine's player loop and scene loading (UnityEngine.SceneManagement). Host is the
// one piece Unity has no name for: it registers scenes built in code, runs frames and clicks buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UnityEngine
{
    public static class Host
    {
        class Routine
        {
            public IEnumerator body;
            public object wait;
            public float until;
            public int frame;
        }

        public static float frameTime = 0.02f;
        /// <summary>Code that builds each scene's objects, under the scene's name.</summary>
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene { get; private set; }
        public static List<GameObject> objects = new List<GameObject>();
        internal static bool building;
        static List<Routine> routines = new List<Routine>();
        static AsyncOperation pending;
        static int frameCount;

        /// <summary>Replaces the current scene's objects with the named scene's, then wakes them.</summary>
        public static void Load(string name)
        {
            Action build;
            if (!scenes.TryGetValue(name, out build))
            {
                Debug.LogError("Scene '" + name + "' couldn't be loaded: it is not registered");
                return;
            }
            objects = new List<GameObject>();
            routines = new List<Routine>();
            scene = name;
            building = true;
            try { build(); }
            finally { building = false; }
            foreach (var root in objects.Where(o => o.transform.parent == null).ToArray())
                root.Wake();
        }

        internal static AsyncOperation Queue(string name)
        {
            pending = new AsyncOperation { scene = name };
            return pending;
        }

        /// <summary>One frame: Start and Update of active behaviours, coroutines, then a due scene load.</summary>
        public static void Frame()
        {
            frameCount++;
            Time.deltaTime = frameTime * Time.timeScale;
            Time.time += Time.deltaTime;
            foreach (var gameObject in objects.ToArray())
                foreach (var behaviour in gameObject.components.OfType<MonoBehaviour>().ToArray())
                    if (gameObject.activeInHierarchy && behaviour.enabled && behaviour.awoken)
                    {
                        if (!behaviour.started)
                        {
                            behaviour.started = true;
                            behaviour.Send("Start");
                        }
                        behaviour.Send("Update");
                    }
            foreach (var routine in routines.ToArray())
                if (routines.Contains(routine) && routine.frame < frameCount && IsDue(routine))
                    Step(routine);
            if (pending != null && pending.allowSceneActivation)
            {
                var operation = pending;
                pending = null;
                Load(operation.scene);
                operation.isDone = true;
            }
        }

        /// <summary>Runs frames for that many seconds of real time.</summary>
        public static void Run(float seconds)
        {
            for (int i = Mathf.RoundToInt(seconds / frameTime); i > 0; i--)
                Frame();
        }

        public static GameObject Find(string name)
        {
            return objects.Find(o => o.name == name);
        }

        /// <summary>A player's click: it reaches the listeners only of an active, enabled, interactable button.</summary>
        public static bool Click(Button button)
        {
            if (!button.gameObject.activeInHierarchy || !button.enabled || !button.interactable)
                return false;
            EventSystem.current.currentSelectedGameObject = button.gameObject;
            Guard(button.onClick.Invoke);
            return true;
        }

        /// <summary>Runs the coroutine to its first yield now, then on from frame to frame.</summary>
        internal static void StartRoutine(IEnumerator body)
        {
            var routine = new Routine { body = body };
            routines.Add(routine);
            Step(routine);
        }

        static bool IsDue(Routine routine)
        {
            if (routine.wait is WaitForSeconds)
                return Time.time >= routine.until;
            var operation = routine.wait as AsyncOperation;
            return operation == null || operation.isDone;
        }

        static void Step(Routine routine)
        {
            routine.frame = frameCount;
            bool more = false;
            Guard(() => more = routine.body.MoveNext());
            if (!more)
            {
                routines.Remove(routine);
                return;
            }
            routine.wait = routine.body.Current;
            var seconds = routine.wait as WaitForSeconds;
            if (seconds != null)
                routine.until = Time.time + seconds.seconds;
        }

        /// <summary>As the engine does, a script's exception is logged and the game goes on.</summary>
        internal static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                Debug.LogError(e is TargetInvocationException ? e.InnerException : e);
            }
        }
    }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>A load takes place at the end of the frame; an async one once allowSceneActivation is true.</summary>
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Host.Queue(sceneName);
        }

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            return Host.Queue(sceneName);
        }
    }
}
