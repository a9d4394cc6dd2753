// Stand-in for the Unity engine: GameObject, a named node that holds components and is active or not.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class GameObject : Object
    {
        internal readonly List<Component> m_components = new List<Component>();
        internal Transform m_transform;
        internal bool m_activeSelf = true;
        internal bool m_live;          // in the scene and active in hierarchy, as last seen by the engine
        internal bool m_isAsset;       // a root kept out of the scene (a loaded prefab)
        internal bool m_dontDestroy;
        internal bool m_blank;         // a blank placeholder, a part of one or a copy of one: it answers what the code asks (Resources.Answer)
        internal GameObject m_placeholder; // on a blank prefab's root and its copies' roots: that prefab
        string m_tag = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) AddComponent(t);
        }
        internal GameObject(string name, bool asset)
        {
            this.name = name;
            m_isAsset = asset;
            m_transform = new Transform();
            m_transform.m_gameObject = this;
            m_components.Add(m_transform);
            Engine.Register(this);
            if (!asset) Engine.Refresh(this);
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        /// <summary>
        /// Any int is kept as the layer here, while Unity accepts only 0 to 31 and logs an error
        /// otherwise.
        /// </summary>
        public int layer { get; set; }
        public bool isStatic { get; set; }
        /// <summary>
        /// Any string is taken as a tag here, while Unity throws when the tag is not defined in the
        /// project.
        /// </summary>
        public string tag { get { return m_tag; } set { m_tag = value; } }
        public bool CompareTag(string tag) { return m_tag == tag; }

        public bool activeSelf { get { return m_activeSelf; } }
        public bool activeInHierarchy
        {
            get
            {
                for (Transform t = m_transform; t != null; t = t.m_parent)
                    if (!t.m_gameObject.m_activeSelf) return false;
                return true;
            }
        }
        [Obsolete] public bool active { get { return activeInHierarchy; } set { SetActive(value); } }

        public void SetActive(bool value)
        {
            if (m_activeSelf == value || m_destroyed) return;
            m_activeSelf = value;
            Engine.Refresh(this);
        }

        // ---- components ----
        public Component AddComponent(Type componentType) { return Engine.AddComponent(this, componentType); }
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }

        public Component GetComponent(Type type) { return Carried(type) ?? (m_blank ? Resources.Answer(this, type) : null); }
        internal Component Carried(Type type)
        {
            foreach (Component c in m_components) if (Alive(c) && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components) if (Alive(c) && c.GetType().Name == type) return c;
            return null;
        }
        public Component[] GetComponents(Type type) { var l = new List<Component>(); Collect(type, l, false, true); return l.ToArray(); }
        public T[] GetComponents<T>() { var l = new List<T>(); Collect(l, false, true); return l.ToArray(); }
        public void GetComponents<T>(List<T> results) { results.Clear(); Collect(results, false, true); }

        public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
        public Component GetComponentInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            return CarriedInChildren(type, includeInactive) ?? (m_blank ? Resources.Answer(this, type) : null);
        }
        Component CarriedInChildren(Type type, bool includeInactive)
        {
            if (!includeInactive && !activeInHierarchy) return null;
            Component c = Carried(type);
            if (c != null) return c;
            foreach (Transform ch in m_transform.m_children)
            {
                c = ch.m_gameObject.CarriedInChildren(type, includeInactive);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInChildren<T>() { return (T)(object)GetComponentInChildren(typeof(T), false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
        public Component[] GetComponentsInChildren(Type type) { return GetComponentsInChildren(type, false); }
        public Component[] GetComponentsInChildren(Type type, bool includeInactive) { var l = new List<Component>(); Collect(type, l, true, includeInactive); return l.ToArray(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { var l = new List<T>(); Collect(l, true, includeInactive); return l.ToArray(); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> results) { results.Clear(); Collect(results, true, includeInactive); }
        public void GetComponentsInChildren<T>(List<T> results) { results.Clear(); Collect(results, true, false); }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                if (!t.m_gameObject.activeInHierarchy) continue;
                Component c = t.m_gameObject.Carried(type);
                if (c != null) return c;
            }
            return null;
        }
        public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }

        void Collect(Type type, List<Component> into, bool deep, bool includeInactive)
        {
            if (deep && !includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_components) if (Alive(c) && type.IsInstanceOfType(c)) into.Add(c);
            if (deep) foreach (Transform ch in m_transform.m_children) ch.m_gameObject.Collect(type, into, true, includeInactive);
        }
        void Collect<T>(List<T> into, bool deep, bool includeInactive)
        {
            if (deep && !includeInactive && !activeInHierarchy) return;
            foreach (Component c in m_components) if (Alive(c) && c is T t) into.Add(t);
            if (deep) foreach (Transform ch in m_transform.m_children) ch.m_gameObject.Collect(into, true, includeInactive);
        }

        // ---- messages ----
        public void SendMessage(string methodName) { SendMessage(methodName, null, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool any = false;
            foreach (Component c in m_components.ToArray())
                if (c is MonoBehaviour mb && Alive(mb)) any |= Messages.Send(mb, methodName, value);
            if (!any && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // ---- finding ----
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            bool rooted = name.StartsWith("/");
            string path = rooted ? name.Substring(1) : name;
            int slash = path.IndexOf('/');
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (!go.activeInHierarchy) continue;
                if (slash < 0)
                {
                    if (go.name == path && (!rooted || go.m_transform.m_parent == null)) return go;
                }
                else if (go.m_transform.m_parent == null || !rooted)
                {
                    Transform t = go.m_transform.name == path.Substring(0, slash) ? go.m_transform.Find(path.Substring(slash + 1)) : null;
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
            }
            return null;
        }
        public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
        public static GameObject FindGameObjectWithTag(string tag)
        {
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }
        /// <summary>
        /// A tag that is not defined gives an empty array in this stub, unlike Unity, which throws.
        /// </summary>
        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            var l = new List<GameObject>();
            foreach (GameObject go in Engine.SceneObjects()) if (go.activeInHierarchy && go.m_tag == tag) l.Add(go);
            return l.ToArray();
        }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }
}
