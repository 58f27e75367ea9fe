// Stand-in for the Unity engine: the player loop that Unity runs, driven here by the host, with
// Time, Random, Screen, Resources and SceneManager.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        internal class Invocation
        {
            public MonoBehaviour behaviour;
            public string method;
            public double due;
            public float rate;
        }

        // The host's builder for each build index, as Unity's loader would read a scene file.
        public static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();
        internal static readonly Dictionary<string, Object> assets = new Dictionary<string, Object>();
        internal static readonly List<GameObject> roots = new List<GameObject>();
        internal static readonly List<Object> destroyed = new List<Object>();
        internal static readonly List<Invocation> invocations = new List<Invocation>();
        static readonly Dictionary<(Type, string), MethodInfo> messages = new Dictionary<(Type, string), MethodInfo>();
        // Awake waits while a scene is being built, so its fields are wired first.
        static bool building = true;
        internal static double time;
        internal static int sceneToLoad = -1;

        public static int sceneIndex { get; private set; } = -1;

        // Registers what Resources.Load finds under the path; a GameObject leaves the scene.
        public static void AddAsset(string path, Object asset)
        {
            assets[path] = asset;
            if (asset is GameObject gameObject)
            {
                gameObject.transform.Detach();
                gameObject.isAsset = true;
            }
        }

        // Ends every object, kept ones too, as a new start of the player would.
        public static void Clear()
        {
            foreach (GameObject root in roots.ToArray())
            {
                Remove(root);
            }
            invocations.Clear();
            destroyed.Clear();
            building = true;
            sceneToLoad = -1;
            sceneIndex = -1;
        }

        // Every active object, depth first.
        public static List<GameObject> Active()
        {
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject root in roots.ToArray())
            {
                Collect(root.transform, found);
            }
            return found;
        }

        static void Collect(Transform transform, List<GameObject> found)
        {
            if (transform.gameObject.activeInHierarchy)
            {
                found.Add(transform.gameObject);
                foreach (Transform child in transform.children.ToArray())
                {
                    Collect(child, found);
                }
            }
        }

        public static void Frame()
        {
            StartPending();
            List<MonoBehaviour> live = Behaviours();
            // Here Update then FixedUpdate run once each per frame, whereas Unity calls
            // FixedUpdate before Update, zero or more times a frame.
            foreach (string message in new[] { "Update", "FixedUpdate" })
            {
                foreach (MonoBehaviour behaviour in live)
                {
                    if (behaviour.started && behaviour.isActiveAndEnabled)
                    {
                        Call(behaviour, message, null);
                    }
                }
            }
            time += Time.deltaTime;
            foreach (Invocation invocation in invocations.ToArray())
            {
                if (invocation.due <= time + 1e-6 && invocation.behaviour.gameObject.activeInHierarchy)
                {
                    invocation.due += invocation.rate;
                    Call(invocation.behaviour, invocation.method, null);
                }
            }
            foreach (Object obj in destroyed.ToArray())
            {
                Remove(obj);
            }
            destroyed.Clear();
            if (sceneToLoad >= 0)
            {
                Load(sceneToLoad);
            }
            // Unity's EventSystem hands out input during Update, after every pending Start.
            StartPending();
        }

        static List<MonoBehaviour> Behaviours()
        {
            return Active().SelectMany(gameObject => gameObject.GetComponents<MonoBehaviour>()).ToList();
        }

        // Calls Start once on each awoken, active and enabled behaviour, those that a Start wakes too.
        static void StartPending()
        {
            List<MonoBehaviour> pending;
            while ((pending = Behaviours().Where(behaviour => behaviour.awoken && !behaviour.started && behaviour.isActiveAndEnabled).ToList()).Count > 0)
            {
                foreach (MonoBehaviour behaviour in pending.Where(behaviour => behaviour.isActiveAndEnabled))
                {
                    behaviour.started = true;
                    Call(behaviour, "Start", null);
                }
            }
        }

        static void Load(int index)
        {
            sceneToLoad = -1;
            foreach (GameObject root in roots.ToArray())
            {
                if (!root.kept)
                {
                    Remove(root);
                }
            }
            sceneIndex = index;
            building = true;
            scenes[index]();
            building = false;
            foreach (GameObject root in roots.ToArray())
            {
                Awaken(root);
            }
        }

        static void Remove(Object obj)
        {
            if (obj is GameObject gameObject)
            {
                gameObject.transform.Detach();
                MarkDestroyed(gameObject.transform);
                invocations.RemoveAll(invocation => invocation.behaviour.gameObject.isDestroyed);
            }
            else if (obj is Component component)
            {
                component.gameObject.components.Remove(component);
            }
        }

        static void MarkDestroyed(Transform transform)
        {
            transform.gameObject.isDestroyed = true;
            foreach (Transform child in transform.children)
            {
                MarkDestroyed(child);
            }
        }

        // Calls Awake once on each component of the hierarchy that is active in it.
        internal static void Awaken(GameObject gameObject)
        {
            if (building || gameObject.isDestroyed || !gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (MonoBehaviour behaviour in gameObject.GetComponents<MonoBehaviour>())
            {
                if (!behaviour.awoken)
                {
                    behaviour.awoken = true;
                    Call(behaviour, "Awake", null);
                }
            }
            foreach (Transform child in gameObject.transform.children.ToArray())
            {
                Awaken(child.gameObject);
            }
        }

        // Finds the message by name, private ones too; an exception is printed and play goes on.
        internal static void Call(MonoBehaviour behaviour, string name, object value)
        {
            (Type, string) key = (behaviour.GetType(), name);
            if (!messages.TryGetValue(key, out MethodInfo method))
            {
                method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                messages[key] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, method.GetParameters().Length == 0 ? null : new[] { value });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
            }
        }
    }

    public static class Time
    {
        public static float deltaTime
        {
            // This is fixed at 0.02 s a frame, whereas Unity's deltaTime is the measured length of
            // the last frame.
            get { return 0.02f; }
        }

        // No time scale is applied here, so both clocks run alike.
        public static float unscaledDeltaTime
        {
            get { return 0.02f; }
        }
    }

    public static class Random
    {
        static System.Random generator = new System.Random();

        public static void InitState(int seed)
        {
            generator = new System.Random(seed);
        }

        public static int Range(int minInclusive, int maxExclusive)
        {
            return maxExclusive > minInclusive ? generator.Next(minInclusive, maxExclusive) : minInclusive;
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            // NextDouble never reaches 1, so maxInclusive itself is never returned, unlike Unity's
            // float Range, which can return it.
            return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
        }
    }

    public static class Screen
    {
        public static int width { get; private set; } = 750;
        public static int height { get; private set; } = 1334;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public static class Resources
    {
        public static T Load<T>(string path) where T : Object
        {
            return Engine.assets.TryGetValue(path, out Object asset) ? asset as T : null;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scene loads at the end of the frame.
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.sceneToLoad = sceneBuildIndex;
        }
    }
}
