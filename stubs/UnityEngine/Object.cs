// Stand-in for the Unity engine: Object, the base of everything the engine owns (names, ==null after Destroy, Instantiate, Destroy).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Object
    {
        static int s_nextId;
        int m_id = System.Threading.Interlocked.Increment(ref s_nextId);
        string m_name = "";
        internal bool m_destroyed;

        public string name
        {
            get { return this is Component c && c.m_gameObject != null ? c.m_gameObject.name : m_name; }
            set { if (this is Component c && c.m_gameObject != null) c.m_gameObject.name = value; else m_name = value ?? ""; }
        }

        // A copy of this object with its own id (Instantiate of a non-GameObject asset).
        internal Object Copy()
        {
            var o = (Object)MemberwiseClone();
            o.m_id = System.Threading.Interlocked.Increment(ref s_nextId);
            return o;
        }

        public int GetInstanceID() { return m_id; }

        public override string ToString() { return name + " (" + GetType().FullName + ")"; }
        public override int GetHashCode() { return m_id; }
        public override bool Equals(object other) { return other is Object o ? this == o : (other == null && !Alive(this)); }

        internal static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.m_destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !Alive(a), bNull = !Alive(b);
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return Alive(o); }

        // ---- Instantiate ----
        public static Object Instantiate(Object original) { return Cloner.Clone(original, null, false, null, null); }
        public static Object Instantiate(Object original, Transform parent) { return Cloner.Clone(original, parent, false, null, null); }
        public static Object Instantiate(Object original, Transform parent, bool instantiateInWorldSpace) { return Cloner.Clone(original, parent, instantiateInWorldSpace, null, null); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Cloner.Clone(original, null, true, position, rotation); }
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation, Transform parent) { return Cloner.Clone(original, parent, true, position, rotation); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Instantiate((Object)original); }
        public static T Instantiate<T>(T original, Transform parent) where T : Object { return (T)Instantiate((Object)original, parent); }
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object { return (T)Instantiate((Object)original, parent, worldPositionStays); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object { return (T)Instantiate((Object)original, position, rotation, parent); }

        // ---- Destroy ----
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!Alive(obj)) return;
            Engine.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// This stub ignores allowDestroyingAssets and destroys the object either way, whereas
        /// Unity refuses to destroy an asset unless that flag is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (!Alive(obj)) return;
            Engine.DestroyNow(obj);
        }
        public static void DestroyObject(Object obj) { Destroy(obj); }
        public static void DestroyObject(Object obj, float t) { Destroy(obj, t); }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.m_dontDestroy = true;
        }

        // ---- Find ----
        public static Object[] FindObjectsOfType(Type type)
        {
            var list = new List<Object>();
            foreach (GameObject go in Engine.SceneObjects())
            {
                if (type == typeof(GameObject) || type.IsInstanceOfType(go)) { if (go.activeInHierarchy) list.Add(go); continue; }
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_components)
                    if (type.IsInstanceOfType(c) && (!(c is Behaviour b) || b.enabled)) list.Add(c);
            }
            return list.ToArray();
        }
        public static Object FindObjectOfType(Type type)
        {
            Object[] all = FindObjectsOfType(type);
            return all.Length > 0 ? all[0] : null;
        }
        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            Object[] all = FindObjectsOfType(typeof(T));
            var r = new T[all.Length];
            for (int i = 0; i < all.Length; i++) r[i] = (T)all[i];
            return r;
        }
    }
}
