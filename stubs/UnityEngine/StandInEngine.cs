// Stand-in for the Unity engine (not Unity itself): the frame loop, simulated time and the log.
// StandInEngine is the stand-in's own entry, not a Unity API: the host and the tests run frames and
// reset the engine through it.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>Stand-in only: runs frames (60 a second of simulated time) and resets the engine.</summary>
    public static class StandInEngine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
        internal static readonly List<Invocation> invokes = new List<Invocation>();
        static readonly List<KeyValuePair<Object, float>> pendingDestroy = new List<KeyValuePair<Object, float>>();
        static readonly Dictionary<string, MethodInfo> messages = new Dictionary<string, MethodInfo>();
        internal static bool buildingAsset;

        /// <summary>Raised by Reset after every object is gone, so that other stand-ins clear their static state.</summary>
        public static event Action Resetting;

        internal class Invocation
        {
            public MonoBehaviour target;
            public string method;
            public float due;
        }

        /// <summary>The scene's root objects, in the order they were made.</summary>
        public static List<GameObject> Roots()
        {
            return objects.FindAll(o => o.transform.parent == null);
        }

        /// <summary>One frame: Start for new scripts, Update, coroutines, Invoke, then the frame's destroys.</summary>
        public static void RunFrame()
        {
            Time.Advance();
            foreach (MonoBehaviour mb in Live())
                if (!mb.started && Runs(mb))
                {
                    mb.started = true;
                    SendMessageTo(mb, "Start");
                }
            foreach (MonoBehaviour mb in Live())
                if (mb.started && Runs(mb))
                    SendMessageTo(mb, "Update");
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.owner.destroyed)
                    coroutines.Remove(c);
                else if (c.Ready)
                    c.Step();
            }
            foreach (Invocation i in invokes.ToArray())
                if (i.due <= Time.time && invokes.Remove(i) && !i.target.destroyed)
                    SendMessageTo(i.target, i.method);
            foreach (var d in pendingDestroy.ToArray())
                if (d.Value <= Time.time && pendingDestroy.Remove(d))
                    Object.DestroyImmediate(d.Key);
        }

        /// <summary>Runs the game for that many seconds of simulated time.</summary>
        public static void Run(float seconds)
        {
            int frames = (int)Math.Round(seconds * 60f);
            for (int i = 0; i < frames; i++)
                RunFrame();
        }

        /// <summary>Destroys every object and clears the engine's own static state.</summary>
        public static void Reset()
        {
            foreach (GameObject root in Roots())
                Object.DestroyImmediate(root);
            objects.Clear();
            coroutines.Clear();
            invokes.Clear();
            pendingDestroy.Clear();
            Time.Reset();
            Resources.Reset();
            PlayerPrefs.Reset();
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            Input.multiTouchEnabled = true;
            if (Resetting != null)
                Resetting();
        }

        static bool Runs(MonoBehaviour mb) { return mb.awoken && mb.enabled && !mb.destroyed && mb.gameObject.activeInHierarchy; }

        static List<MonoBehaviour> Live()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToArray())
                foreach (Component c in go.components)
                    if (c is MonoBehaviour)
                        list.Add((MonoBehaviour)c);
            return list;
        }

        internal static void DestroyLater(Object obj, float delay)
        {
            if (obj != null)
                pendingDestroy.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
        }

        internal static void ActiveChanged(GameObject go, bool wasActive)
        {
            bool now = go.activeInHierarchy;
            if (!wasActive && now)
                go.AwakeActive();
            else if (wasActive && !now)
                foreach (MonoBehaviour mb in go.GetComponentsInChildren<MonoBehaviour>(true))
                    StopCoroutines(mb);
        }

        internal static void StopCoroutines(MonoBehaviour mb)
        {
            foreach (Coroutine c in coroutines)
                if (c.owner == (object)mb)
                    c.done = true;
        }

        /// <summary>
        /// Calls a message by name, found on the most derived class first, private ones included.
        /// As in Unity, an exception is logged and the game goes on.
        /// </summary>
        internal static void SendMessageTo(Component c, string name)
        {
            MethodInfo m = FindMessage(c.GetType(), name);
            if (m == null)
                return;
            try
            {
                m.Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException);
            }
        }

        internal static void LogException(Exception e)
        {
            Debug.LogError(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static MethodInfo FindMessage(Type type, string name)
        {
            string key = type.FullName + ":" + name;
            MethodInfo m;
            if (messages.TryGetValue(key, out m))
                return m;
            for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
                m = t.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
            messages[key] = m;
            return m;
        }
    }

    /// <summary>Simulated time: 60 frames a second; deltaTime and time are scaled by timeScale.</summary>
    public static class Time
    {
        static double scaled, unscaled;

        public static float timeScale = 1f;
        public static float deltaTime { get; private set; }
        public static float time { get { return (float)scaled; } }
        public static float realtimeSinceStartup { get { return (float)unscaled; } }
        public static int frameCount { get; private set; }

        internal static void Advance()
        {
            frameCount++;
            unscaled += 1.0 / 60.0;
            deltaTime = timeScale / 60f;
            scaled += timeScale / 60.0;
        }

        internal static void Reset()
        {
            scaled = unscaled = 0;
            deltaTime = 0f;
            frameCount = 0;
            timeScale = 1f;
        }
    }

    /// <summary>Writes each message as one line on standard output.</summary>
    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
        public static void LogWarning(object message) { Console.WriteLine(message); }
        public static void LogError(object message) { Console.WriteLine(message); }
    }
}
