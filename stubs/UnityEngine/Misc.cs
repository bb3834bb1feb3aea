// Stand-in for the Unity engine (not Unity itself): player prefs kept in a file, the application's
// data folder and network state, input, camera, the UI's screen projection, particles and renderers.
// Nothing is drawn.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    /// <summary>Kept in the file PlayerPrefs.txt in the data folder, so they last from one start to the next.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> values;

        static string FilePath { get { return Path.Combine(Application.DataFolder, "PlayerPrefs.txt"); } }

        static Dictionary<string, int> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, int>();
                    if (File.Exists(FilePath))
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int eq = line.LastIndexOf('=');
                            if (eq > 0)
                                values[line.Substring(0, eq)] = int.Parse(line.Substring(eq + 1));
                        }
                }
                return values;
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            int v;
            return Values.TryGetValue(key, out v) ? v : defaultValue;
        }

        public static void SetInt(string key, int value) { Values[key] = value; }

        public static void Save()
        {
            Directory.CreateDirectory(Application.DataFolder);
            var lines = new List<string>();
            foreach (var kv in Values)
                lines.Add(kv.Key + "=" + kv.Value);
            File.WriteAllLines(FilePath, lines);
        }

        public static void DeleteAll()
        {
            Values.Clear();
            Save();
        }

        internal static void Reset() { values = null; }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork,
    }

    public static class Application
    {
        /// <summary>Reachable unless a test says otherwise.</summary>
        public static NetworkReachability internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;

        /// <summary>The data folder: the environment variable GAME_DATA_DIR, else ~/.icecream-shop.</summary>
        internal static string DataFolder
        {
            get
            {
                string dir = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                return string.IsNullOrEmpty(dir) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".icecream-shop") : dir;
            }
        }

        public static string persistentDataPath
        {
            get
            {
                string dir = Path.Combine(DataFolder, "persistent");
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }

    public static class Input
    {
        public static bool multiTouchEnabled = true;
    }

    public enum SystemLanguage
    {
        ChineseSimplified,
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60f;
    }

    /// <summary>A plain perspective projection onto a 1536 x 2048 screen.</summary>
    public static class RectTransformUtility
    {
        const float Width = 1536f, Height = 2048f;

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint)
        {
            if (cam == null)
                return worldPoint;
            Vector3 p = Quaternion.Inverse(cam.transform.rotation) * (worldPoint - cam.transform.position);
            float f = Height / 2f / (float)Math.Tan(cam.fieldOfView * Math.PI / 360.0);
            float z = Math.Max(p.z, 0.01f);
            return new Vector2(Width / 2f + p.x * f / z, Height / 2f + p.y * f / z);
        }

        /// <summary>The UI spans the screen, centred on the screen's middle.</summary>
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            Vector3 world = new Vector3(screenPoint.x - Width / 2f, screenPoint.y - Height / 2f, rect.position.z);
            localPoint = rect.InverseTransformPoint(world);
            return true;
        }
    }

    public class ParticleSystem : Component
    {
        float startDelay, startLifetime = 5f;

        public MainModule main { get { return new MainModule(this); } }

        /// <summary>As in Unity, a view onto the system: setting a value writes it through.</summary>
        public struct MainModule
        {
            readonly ParticleSystem system;

            internal MainModule(ParticleSystem system) { this.system = system; }

            public float startDelayMultiplier { get { return system.startDelay; } set { system.startDelay = value; } }
            public float startLifetimeMultiplier { get { return system.startLifetime; } set { system.startLifetime = value; } }
        }
    }

    public class Renderer : Component
    {
        public int sortingOrder;
    }
}
