// Stand-in for the Unity engine (not Unity itself): objects, game objects and components, with
// Unity's null rule for destroyed objects, deferred Destroy and deep-copying Instantiate.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName = "";
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static void Destroy(Object obj) { StandInEngine.DestroyLater(obj, 0f); }

        public static void Destroy(Object obj, float t) { StandInEngine.DestroyLater(obj, t); }

        /// <summary>
        /// A Transform passed here is only marked destroyed, so it compares equal to null
        /// afterwards while its game object lives on; Unity refuses to destroy a Transform on its
        /// own.
        /// </summary>
        public static void DestroyImmediate(Object obj)
        {
            if (obj == null)
                return;
            GameObject go = obj as GameObject;
            if (go != null)
                go.DestroyTree();
            else if (obj is Component && !(obj is Transform))
                ((Component)obj).gameObject.RemoveComponent((Component)obj);
            else
                obj.destroyed = true;
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            // Only a game object can be copied here, and passing a component throws
            // InvalidCastException; Unity copies the component's whole game object and returns the
            // copy's component.
            GameObject source = (GameObject)(Object)original;
            var map = new Dictionary<Object, Object>();
            GameObject clone = source.CloneTree(null, map);
            clone.name = source.name + "(Clone)";
            foreach (Object copy in map.Values)
                if (copy is Component)
                    RemapFields((Component)copy, map);
            clone.AwakeActive();
            return (T)(Object)clone;
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            // Awake runs inside the plain Instantiate, before the position and rotation are set,
            // so Awake sees the original's placement; Unity places the copy before Awake runs.
            T copy = Instantiate(original);
            Transform t = ((GameObject)(Object)copy).transform;
            t.position = position;
            t.rotation = rotation;
            return copy;
        }

        /// <summary>Points every field that referred inside the copied tree at the copy.</summary>
        static void RemapFields(Component copy, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in Component.UserFields(copy.GetType()))
            {
                object v = f.GetValue(copy);
                Object o = v as Object;
                Object mapped;
                if (o != null && map.TryGetValue(o, out mapped))
                    f.SetValue(copy, mapped);
                else if (v is Array && typeof(Object).IsAssignableFrom(f.FieldType.GetElementType()))
                {
                    Array a = (Array)((Array)v).Clone();
                    for (int i = 0; i < a.Length; i++)
                    {
                        Object e = a.GetValue(i) as Object;
                        if (e != null && map.TryGetValue(e, out mapped))
                            a.SetValue(mapped, i);
                    }
                    f.SetValue(copy, a);
                }
                else if (v is Events.UnityEvent)
                    f.SetValue(copy, ((Events.UnityEvent)v).Copy());
            }
        }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b))
                return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object other) { return other is Object ? this == (Object)other : other == null && IsNull(this); }

        public override int GetHashCode() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        public override string ToString() { return name; }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isAsset;
        bool active = true;
        Transform tf;

        public GameObject() : this("New Game Object") { }

        public GameObject(string name)
        {
            this.name = name;
            isAsset = StandInEngine.buildingAsset;
            SetTransform(new Transform());
            if (!isAsset)
                StandInEngine.objects.Add(this);
        }

        public GameObject(string name, params Type[] components) : this(name)
        {
            foreach (Type t in components)
                AddComponent(t);
        }

        public Transform transform { get { return tf; } }
        public string tag = "Untagged";
        public int layer;

        public bool activeSelf { get { return active; } }

        public bool activeInHierarchy { get { return active && (tf.parent == null || tf.parent.gameObject.activeInHierarchy); } }

        internal bool InScene { get { return !isAsset && !destroyed; } }

        internal void SetTransform(Transform t)
        {
            if (tf != null)
            {
                t.TakeOver(tf);
                components.Remove(tf);
            }
            t.go = this;
            components.Insert(0, t);
            tf = t;
        }

        public void SetActive(bool value)
        {
            if (active == value)
                return;
            bool was = activeInHierarchy;
            active = value;
            StandInEngine.ActiveChanged(this, was);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component AddComponent(Type type)
        {
            if (type == typeof(RectTransform) || type == typeof(Transform))
            {
                if (type == typeof(RectTransform) && !(tf is RectTransform))
                    SetTransform(new RectTransform());
                return tf;
            }
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            if (InScene && activeInHierarchy)
                c.DoAwake();
            return c;
        }

        internal void RemoveComponent(Component c)
        {
            if (!components.Remove(c))
                return;
            if (c.awoken)
                StandInEngine.SendMessageTo(c, "OnDestroy");
            c.destroyed = true;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T)
                    return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c))
                    return c;
            return null;
        }

        public T[] GetComponents<T>()
        {
            var list = new List<T>();
            foreach (Component c in components)
                if (c is T)
                    list.Add((T)(object)c);
            return list.ToArray();
        }

        /// <summary>The components of this object and its descendants that are active, itself included.</summary>
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }

        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            Collect(list, includeInactive, true);
            return list.ToArray();
        }

        void Collect<T>(List<T> list, bool includeInactive, bool root)
        {
            if (!root && !includeInactive && !active)
                return;
            foreach (Component c in components)
                if (c is T)
                    list.Add((T)(object)c);
            foreach (Transform child in tf.children)
                child.gameObject.Collect(list, includeInactive, false);
        }

        /// <summary>Calls the named message on every script of this object (Unity's SendMessage, no receiver required).</summary>
        public void SendMessage(string methodName)
        {
            foreach (Component c in components.ToArray())
                StandInEngine.SendMessageTo(c, methodName);
        }

        internal GameObject CloneTree(Transform parent, Dictionary<Object, Object> map)
        {
            bool saved = StandInEngine.buildingAsset;
            StandInEngine.buildingAsset = false;
            GameObject copy = new GameObject(name);
            StandInEngine.buildingAsset = saved;
            copy.tag = tag;
            copy.layer = layer;
            copy.active = active;
            if (tf is RectTransform)
                copy.SetTransform(new RectTransform());
            copy.tf.CopyFrom(tf);
            map[this] = copy;
            map[tf] = copy.tf;
            foreach (Component c in components)
            {
                if (c is Transform)
                    continue;
                Component cc = c.CloneFor(copy);
                copy.components.Add(cc);
                map[c] = cc;
            }
            if (parent != null)
                copy.tf.AttachTo(parent);
            foreach (Transform child in tf.children)
                child.gameObject.CloneTree(copy.tf, map);
            return copy;
        }

        /// <summary>Awake for every script in this tree that is active and not yet awoken.</summary>
        internal void AwakeActive()
        {
            if (!InScene || !activeInHierarchy)
                return;
            foreach (Component c in components.ToArray())
                if (!c.awoken && !c.destroyed)
                    c.DoAwake();
            foreach (Transform child in tf.children.ToArray())
                child.gameObject.AwakeActive();
        }

        internal void DestroyTree()
        {
            if (destroyed)
                return;
            foreach (Transform child in tf.children.ToArray())
                child.gameObject.DestroyTree();
            // Only OnDestroy is sent, while Unity first calls OnDisable on scripts that were
            // active and enabled.
            foreach (Component c in components.ToArray())
                if (c.awoken)
                    StandInEngine.SendMessageTo(c, "OnDestroy");
            foreach (Component c in components)
                c.destroyed = true;
            destroyed = true;
            if (tf.parent != null)
                tf.parent.children.Remove(tf);
            StandInEngine.objects.Remove(this);
        }
    }

    public class Component : Object
    {
        internal GameObject go;
        internal bool awoken;

        public GameObject gameObject { get { return go; } }
        public Transform transform { get { return go.transform; } }
        public override string name { get { return go.name; } set { go.name = value; } }
        public string tag { get { return go.tag; } set { go.tag = value; } }

        public T GetComponent<T>() { return go.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>() { return go.GetComponentsInChildren<T>(); }

        internal virtual void DoAwake() { awoken = true; }

        internal Component CloneFor(GameObject owner)
        {
            // Every field, serialized or not, is copied as is, so private state and shared lists
            // or other references carry over, and only arrays of engine objects are later cloned;
            // Unity's Instantiate copies only serialized fields and deep-copies their lists and
            // arrays.
            Component c = (Component)MemberwiseClone();
            c.go = owner;
            c.ResetEngineState();
            return c;
        }

        internal virtual void ResetEngineState() { awoken = false; destroyed = false; }

        static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

        /// <summary>The fields a script declares, from its own class down to (not into) the engine's base classes.</summary>
        internal static List<FieldInfo> UserFields(Type type)
        {
            List<FieldInfo> list;
            if (fieldCache.TryGetValue(type, out list))
                return list;
            list = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
            fieldCache[type] = list;
            return list;
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field, so setting it calls neither OnEnable nor OnDisable, unlike Unity's
        /// enabled property.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool started;

        internal override void DoAwake()
        {
            awoken = true;
            StandInEngine.SendMessageTo(this, "Awake");
        }

        internal override void ResetEngineState()
        {
            base.ResetEngineState();
            started = false;
        }

        public Coroutine StartCoroutine(System.Collections.IEnumerator routine)
        {
            Coroutine c = new Coroutine(this, routine);
            StandInEngine.coroutines.Add(c);
            c.Step();
            return c;
        }

        public void Invoke(string methodName, float time) { StandInEngine.invokes.Add(new StandInEngine.Invocation { target = this, method = methodName, due = Time.time + time }); }

        public void CancelInvoke() { StandInEngine.invokes.RemoveAll(i => i.target == (object)this); }

        public void CancelInvoke(string methodName) { StandInEngine.invokes.RemoveAll(i => i.target == (object)this && i.method == methodName); }
    }

    public sealed class Coroutine
    {
        internal readonly MonoBehaviour owner;
        readonly System.Collections.IEnumerator routine;
        internal bool done;
        int waitFrame;
        float waitUntil;

        internal Coroutine(MonoBehaviour owner, System.Collections.IEnumerator routine) { this.owner = owner; this.routine = routine; }

        internal bool Ready { get { return !done && Time.frameCount > waitFrame && Time.time >= waitUntil; } }

        internal void Step()
        {
            bool more;
            try
            {
                more = routine.MoveNext();
            }
            catch (Exception e)
            {
                StandInEngine.LogException(e);
                more = false;
            }
            if (!more)
            {
                done = true;
                return;
            }
            waitFrame = Time.frameCount;
            // Only WaitForSeconds is honoured, and any other yielded value, a nested Coroutine
            // included, resumes on the next frame; Unity waits for a yielded Coroutine to finish.
            WaitForSeconds w = routine.Current as WaitForSeconds;
            waitUntil = w != null ? Time.time + w.seconds : 0f;
        }
    }

    public sealed class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class SerializeField : Attribute { }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }
}
