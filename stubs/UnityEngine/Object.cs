// Stand-in for the Unity engine (UnityEngine): objects, game objects, components and the
// messages Unity sends them. Unity can't run here; only the members the game calls are kept.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.Events;

namespace UnityEngine
{
    public class Object
    {
        private string m_name;
        internal bool m_destroyed;

        public virtual string name { get { return m_name; } set { m_name = value; } }

        internal static bool Alive(Object o)
        {
            return (object)o != null && !o.m_destroyed;
        }

        public static implicit operator bool(Object o) { return Alive(o); }

        // As in Unity, a destroyed object equals null.
        public static bool operator ==(Object a, Object b)
        {
            if (!Alive(a) || !Alive(b))
                return Alive(a) == Alive(b);
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) { return !(a == b); }

        public override bool Equals(object o) { return base.Equals(o); }

        public override int GetHashCode() { return base.GetHashCode(); }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject g in GameObject.s_all.ToArray())
            {
                if (!g.activeInHierarchy)
                    continue;
                if (g is T)
                    found.Add(g as T);
                foreach (Component c in g.m_components)
                    if (c is T)
                        found.Add(c as T);
            }
            return found.ToArray();
        }

        // Clones the game object (or a component's game object) with its components and children;
        // references inside the clone point at the clone.
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = source.CloneTree(map);
            copy.name = source.name + "(Clone)";
            foreach (Object o in new List<Object>(map.Values))
                if (o is Component)
                    Remap((Component)o, map);
            copy.transform.m_parent = null;
            if (copy.activeInHierarchy)
                copy.Wake();
            return (T)map[original];
        }

        /// <summary>
        /// Only fields that hold an Object directly are pointed at the clone, so Objects inside
        /// arrays or lists still refer to the original, where Unity also remaps serialized
        /// references in arrays. Every UnityEvent field gets a new empty event, so even persistent
        /// listeners, which Unity would copy, are lost.
        /// </summary>
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != typeof(Object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    Object mapped;
                    if (v is Object && map.TryGetValue((Object)v, out mapped))
                        f.SetValue(c, mapped);
                    else if (v is UnityEventBase)
                        f.SetValue(c, Activator.CreateInstance(v.GetType()));
                }
            }
        }

        /// <summary>
        /// Unity destroys at the end of the frame, but here the object and its children are marked
        /// destroyed, removed from the lists and sent OnDestroy at once, so they compare equal to
        /// null right after the call.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (!Alive(o))
                return;
            GameObject g = o as GameObject;
            if (g != null)
            {
                if (g.transform.m_parent != null)
                    g.transform.m_parent.m_children.Remove(g.transform);
                g.Kill();
                return;
            }
            Component c = (Component)o;
            c.gameObject.m_components.Remove(c);
            GameObject.Kill(c);
        }

        /// <summary>
        /// The body is empty here, whereas Unity keeps the object when another scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object o)
        {
        }
    }

    public sealed class GameObject : Object
    {
        internal static List<GameObject> s_all = new List<GameObject>();
        internal List<Component> m_components = new List<Component>();
        private bool m_active = true;
        private Transform m_transform;
        public int layer;

        private GameObject(bool bare)
        {
            s_all.Add(this);
        }

        public GameObject(string name, params Type[] components) : this(true)
        {
            this.name = name;
            Type t = Array.Find(components, c => typeof(Transform).IsAssignableFrom(c)) ?? typeof(Transform);
            m_transform = (Transform)AddComponent(t);
            foreach (Type c in components)
                if (c != t)
                    AddComponent(c);
        }

        public Transform transform { get { return m_transform; } }

        public GameObject gameObject { get { return this; } }

        public bool activeSelf { get { return m_active; } }

        public bool activeInHierarchy
        {
            get { return m_active && !m_destroyed && (m_transform.m_parent == null || m_transform.m_parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (m_active == value)
                return;
            m_active = value;
            if (activeInHierarchy)
                Wake();
            else
                Loop.StopInactive();
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type);
            c.m_gameObject = this;
            m_components.Add(c);
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && activeInHierarchy)
                b.Awaken();
            return c;
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public T GetComponent<T>()
        {
            foreach (Component c in m_components)
                if (c is T)
                    return (T)(object)c;
            return default(T);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> list = new List<T>();
            Collect(list, includeInactive);
            return list.ToArray();
        }

        void Collect<T>(List<T> list, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy)
                return;
            foreach (Component c in m_components)
                if (c is T)
                    list.Add((T)(object)c);
            foreach (Transform child in m_transform.m_children)
                child.gameObject.Collect(list, includeInactive);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in m_components.ToArray())
                if (c is MonoBehaviour)
                    Loop.Send((MonoBehaviour)c, methodName, value);
        }

        public void BroadcastMessage(string methodName, object value)
        {
            if (!activeInHierarchy)
                return;
            SendMessage(methodName, value);
            foreach (Transform child in m_transform.m_children.ToArray())
                child.gameObject.BroadcastMessage(methodName, value);
        }

        // Awake for each behaviour that is now active and has not woken yet, parents first.
        internal void Wake()
        {
            foreach (Component c in m_components.ToArray())
                if (c is MonoBehaviour && activeInHierarchy)
                    ((MonoBehaviour)c).Awaken();
            foreach (Transform child in m_transform.m_children.ToArray())
                if (child.gameObject.activeInHierarchy)
                    child.gameObject.Wake();
        }

        internal GameObject CloneTree(Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(true);
            g.name = name;
            g.layer = layer;
            g.m_active = m_active;
            map[this] = g;
            foreach (Component c in m_components)
            {
                Component copy = c.Copy();
                g.m_components.Add(copy);
                map[c] = copy;
            }
            g.m_transform = (Transform)map[m_transform];
            foreach (Transform child in m_transform.m_children)
                g.m_transform.m_children.Add(child.gameObject.CloneTree(map).transform);
            return g;
        }

        internal void Kill()
        {
            foreach (Transform child in m_transform.m_children.ToArray())
                child.gameObject.Kill();
            foreach (Component c in m_components.ToArray())
                Kill(c);
            m_destroyed = true;
            s_all.Remove(this);
        }

        internal static void Kill(Component c)
        {
            MonoBehaviour b = c as MonoBehaviour;
            if (b != null && b.m_awoken)
                Loop.Send(b, "OnDestroy", null);
            c.m_destroyed = true;
        }
    }

    public class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }

        public Transform transform { get { return m_gameObject.transform; } }

        public override string name { get { return m_gameObject.name; } set { m_gameObject.name = value; } }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return m_gameObject.GetComponentsInChildren<T>(includeInactive);
        }

        internal Component Copy()
        {
            // Unity copies only serialized fields, but MemberwiseClone copies every field,
            // including private and non-serialized ones.
            Component c = (Component)MemberwiseClone();
            c.OnCopied();
            return c;
        }

        internal virtual void OnCopied()
        {
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class Transform : Component
    {
        internal Transform m_parent;
        internal List<Transform> m_children = new List<Transform>();
        /// <summary>
        /// This is a plain position with no link to the parent, so moving a parent leaves its
        /// children where they are, unlike Unity, where children follow their parent.
        /// </summary>
        public Vector3 position;
        public Vector3 eulerAngles;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return m_parent; } }

        public int childCount { get { return m_children.Count; } }

        public Transform GetChild(int index) { return m_children[index]; }

        public void SetParent(Transform p)
        {
            if (m_parent != null)
                m_parent.m_children.Remove(this);
            m_parent = p;
            if (p != null)
                p.m_children.Add(this);
            if (gameObject.activeInHierarchy)
                gameObject.Wake();
            else
                Loop.StopInactive();
        }

        /// <summary>
        /// Unity's Find accepts a path such as "a/b", but this stub only matches the name of a
        /// direct child.
        /// </summary>
        public Transform FindChild(string childName)
        {
            foreach (Transform c in m_children)
                if (c.name == childName)
                    return c;
            return null;
        }

        internal override void OnCopied()
        {
            m_children = new List<Transform>();
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_awoken;
        internal bool m_started;

        internal override void OnCopied()
        {
            m_awoken = false;
            m_started = false;
        }

        internal void Awaken()
        {
            if (m_awoken)
                return;
            m_awoken = true;
            Loop.Send(this, "Awake", null);
        }

        public Coroutine StartCoroutine(IEnumerator routine) { return Loop.Start(this, routine); }

        public void StopCoroutine(Coroutine routine) { Loop.Stop(routine); }

        public void StopAllCoroutines() { Loop.StopAll(this); }

        public void Invoke(string methodName, float time) { Loop.Invoke(this, methodName, time, -1f); }

        public void InvokeRepeating(string methodName, float time, float repeatRate) { Loop.Invoke(this, methodName, time, repeatRate); }

        public void CancelInvoke() { Loop.CancelInvoke(this); }
    }
}
