// Stand-in for the Unity engine (not Unity itself): assets loaded by path from the folder
// "Resources" beside the running program. Level data and settings are JSON files; a prefab is a
// view file (see BuildView); art and sound that the project lacks are blank placeholders.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        /// <summary>The same path and type give the same asset object.</summary>
        public static T Load<T>(string path) where T : Object
        {
            string key = typeof(T).FullName + ":" + path;
            Object asset;
            if (!cache.TryGetValue(key, out asset))
            {
                asset = LoadAsset(typeof(T), path);
                if (asset != null)
                    cache[key] = asset;
            }
            return (T)asset;
        }

        /// <summary>
        /// Does nothing, and the cache keeps every loaded asset; Unity's version returns an
        /// AsyncOperation and frees assets that are no longer referenced.
        /// </summary>
        public static void UnloadUnusedAssets() { }

        internal static void Reset() { cache.Clear(); }

        static Object LoadAsset(Type type, string path)
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            string leaf = path.Substring(path.LastIndexOf('/') + 1);
            Object asset;
            if (type == typeof(TextAsset))
            {
                string found = File.Exists(file + ".json") ? file + ".json" : File.Exists(file + ".txt") ? file + ".txt" : null;
                if (found == null)
                    return null;
                asset = new TextAsset(File.ReadAllText(found));
            }
            else if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                if (!File.Exists(file + ".json"))
                    return null;
                asset = (Object)JsonUtility.FromJson(File.ReadAllText(file + ".json"), type);
            }
            else if (type == typeof(GameObject))
            {
                if (File.Exists(file + ".txt"))
                    return BuildView(path, File.ReadAllLines(file + ".txt"));
                // A prefab path with no view file still gives an empty game object named after the
                // path's last part, and any other type gets a blank new instance; Unity's Load
                // gives null when no asset exists.
                StandInEngine.buildingAsset = true;
                asset = new GameObject(leaf);
                StandInEngine.buildingAsset = false;
            }
            else
                asset = (Object)Activator.CreateInstance(type, true);
            asset.name = leaf;
            return asset;
        }

        /// <summary>
        /// A view file: one object a line, two spaces of indent a level, "name" or "name: Type Type"
        /// naming its components, "!" before the name for an object that starts inactive. Then each
        /// public or [SerializeField] field (not [HideInInspector]) of its scripts that holds a
        /// GameObject or component, or an array of them, is bound to the object(s) of that name.
        /// </summary>
        static GameObject BuildView(string path, string[] lines)
        {
            var all = new List<GameObject>();
            var stack = new List<GameObject>();
            var inactive = new List<GameObject>();
            StandInEngine.buildingAsset = true;
            try
            {
                foreach (string line in lines)
                {
                    string s = line.Trim();
                    if (s.Length == 0)
                        continue;
                    int depth = (line.Length - line.TrimStart(' ').Length) / 2;
                    bool off = s.StartsWith("!");
                    if (off)
                        s = s.Substring(1);
                    int colon = s.IndexOf(':');
                    GameObject go = new GameObject(colon < 0 ? s : s.Substring(0, colon).Trim());
                    if (colon >= 0)
                        foreach (string t in s.Substring(colon + 1).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                            go.AddComponent(FindType(t, path));
                    if (depth > 0)
                        go.transform.AttachTo(stack[depth - 1].transform);
                    stack.RemoveRange(depth, stack.Count - depth);
                    stack.Add(go);
                    if (off)
                        inactive.Add(go);
                    all.Add(go);
                }
            }
            finally
            {
                StandInEngine.buildingAsset = false;
            }
            foreach (GameObject go in inactive)
                go.SetActive(false);
            foreach (GameObject go in all)
                foreach (Component c in go.components)
                    if (c is MonoBehaviour)
                        Bind(c, all, path);
            return all[0];
        }

        static void Bind(Component script, List<GameObject> all, string path)
        {
            foreach (var f in Component.UserFields(script.GetType()))
            {
                if ((!f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) || f.IsDefined(typeof(HideInInspector), true))
                    continue;
                Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                if (t != typeof(GameObject) && !typeof(Component).IsAssignableFrom(t))
                    continue;
                var found = new List<Object>();
                foreach (GameObject go in all)
                    if (go.name == f.Name)
                        found.Add(t == typeof(GameObject) ? go : (Object)go.GetComponent(t));
                if (found.Count == 0 || found.Contains(null))
                    throw new InvalidOperationException(string.Format("view {0}: field {1}.{2} needs an object named {2}{3}",
                        path, script.GetType().Name, f.Name, found.Count == 0 ? "" : " carrying " + t.Name));
                if (f.FieldType.IsArray)
                {
                    Array a = Array.CreateInstance(t, found.Count);
                    for (int i = 0; i < found.Count; i++)
                        a.SetValue(found[i], i);
                    f.SetValue(script, a);
                }
                else
                    f.SetValue(script, found[0]);
            }
        }

        static Type FindType(string name, string path)
        {
            Type found;
            if (types.TryGetValue(name, out found))
                return found;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] all;
                try
                {
                    all = assembly.GetTypes();
                }
                catch (System.Reflection.ReflectionTypeLoadException)
                {
                    continue;
                }
                foreach (Type t in all)
                    if (t.Name == name && typeof(Component).IsAssignableFrom(t))
                        found = t;
            }
            if (found == null)
                throw new InvalidOperationException("view " + path + ": no component type " + name);
            types[name] = found;
            return found;
        }
    }

    public static class JsonUtility
    {
        /// <summary>
        /// System.Text.Json fills public fields and public settable properties but not private
        /// SerializeField fields, and it reads enums by name as well as by number; Unity's
        /// JsonUtility fills serialized fields only, private SerializeField ones included, and
        /// reads enums as numbers.
        /// </summary>
        static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            IncludeFields = true,
            Converters = { new JsonStringEnumConverter() },
        };

        public static T FromJson<T>(string json) { return (T)FromJson(json, typeof(T)); }

        public static object FromJson(string json, Type type) { return JsonSerializer.Deserialize(json, type, options); }
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }

        public string text { get; private set; }
    }

    public class ScriptableObject : Object { }

    public class Sprite : Object { }

    public class Material : Object { }

    /// <summary>A placeholder clip: one second of silence.</summary>
    public class AudioClip : Object
    {
        public float length { get { return 1f; } }
    }
}
