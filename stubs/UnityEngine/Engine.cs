// Stand-in for the Unity engine, which can't be had here: the loaded scene and the frame loop that
// the engine runs for the scripts, plainly. Not the engine itself; Step is what a host calls.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal static List<(MonoBehaviour behaviour, string method, float time)> invokes = new List<(MonoBehaviour, string, float)>();
        internal static List<GameObject> destroyed = new List<GameObject>();

        /// <summary>
        /// One frame: Start for behaviours new to the scene, then FixedUpdate and Update, the Invoke
        /// calls that are due, and at the end the removal of what Destroy named.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Time.time += deltaTime;
            var behaviours = Objects().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (var behaviour in behaviours.Where(b => !b.started))
            {
                behaviour.started = true;
                Send(behaviour, "Start");
            }
            foreach (var behaviour in behaviours)
                Send(behaviour, "FixedUpdate");
            foreach (var behaviour in behaviours)
                Send(behaviour, "Update");
            foreach (var call in invokes.Where(c => c.time <= Time.time).OrderBy(c => c.time).ToList())
            {
                invokes.Remove(call);
                Send(call.behaviour, call.method);
            }
            foreach (var gameObject in destroyed)
            {
                if (gameObject.transform.parent == null)
                    roots.Remove(gameObject);
                else
                    gameObject.transform.parent.children.Remove(gameObject.transform);
                invokes.RemoveAll(c => Within(c.behaviour.transform, gameObject.transform));
            }
            destroyed.Clear();
        }

        static bool Within(Transform transform, Transform root)
        {
            return transform == root || (transform.parent != null && Within(transform.parent, root));
        }

        /// <summary>The active objects of the scene, parents before their children.</summary>
        internal static IEnumerable<GameObject> Objects()
        {
            var stack = new Stack<GameObject>(Enumerable.Reverse(roots));
            while (stack.Count > 0)
            {
                var gameObject = stack.Pop();
                if (!gameObject.activeSelf)
                    continue;
                yield return gameObject;
                foreach (var child in Enumerable.Reverse(gameObject.transform.children))
                    stack.Push(child.gameObject);
            }
        }

        /// <summary>Calls a message method of a behaviour by name, private ones too, as the engine does.</summary>
        internal static void Send(MonoBehaviour behaviour, string method, object value = null)
        {
            var message = behaviour.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (message != null)
                message.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, message.GetParameters().Length == 0 ? null : new[] { value }, null);
        }
    }

    public static class Application
    {
        public static string loadedLevelName { get; private set; }

        /// <summary>Clears the current scene and loads the named one, which the host then fills.</summary>
        public static void LoadLevel(string name)
        {
            Engine.roots.Clear();
            Engine.invokes.Clear();
            Engine.destroyed.Clear();
            loadedLevelName = name;
        }
    }

    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key)
        {
            return ints.TryGetValue(key, out var value) ? value : 0;
        }

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Resources
    {
        /// <summary>A texture for a file of that name in the Resources folder beside the built code, or null.</summary>
        public static Object Load(string path)
        {
            var folder = Path.Combine(AppContext.BaseDirectory, "Resources");
            if (!Directory.Exists(folder) || Directory.GetFiles(folder, path + ".*").Length == 0)
                return null;
            return new Texture2D { name = path };
        }
    }

    public static class Random
    {
        static System.Random random = new System.Random();

        public static float Range(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }
    }

    public static class GL
    {
        public static bool wireframe;
    }
}
