// Stand-in for the Unity engine: the engine's inner bookkeeping (objects, activation, messages, destroy, invokes).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        static readonly HashSet<GameObject> s_objects = new HashSet<GameObject>(ReferenceEqualityComparer.Instance);
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        // Destroyed behaviours leave s_behaviours at the next pass (Live), not one by one.
        static int s_finished;
        static readonly List<KeyValuePair<Object, float>> s_destroyQueue = new List<KeyValuePair<Object, float>>();
        static readonly List<Invocation> s_invokes = new List<Invocation>();

        internal sealed class Invocation
        {
            public MonoBehaviour owner;
            public string method;
            public float time;
            public float repeat;
        }

        internal static void Register(GameObject go) { s_objects.Add(go); }

        // A plain class the engine serializes by value: the project's own [Serializable] classes.
        internal static bool Serializable(Type t)
        {
            // Only classes pass, so this stub leaves out a [Serializable] struct, which Unity also
            // serializes by value.
            return t.IsClass && t.IsSerializable && !typeof(Object).IsAssignableFrom(t) && !typeof(Delegate).IsAssignableFrom(t)
                && !typeof(IEnumerable).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly
                && !(t.Namespace ?? "").StartsWith("System");
        }

        internal static bool InScene(GameObject go) { return !go.transform.root.gameObject.m_isAsset; }

        // Every GameObject in the scene (not assets), parents before their children.
        internal static List<GameObject> SceneObjects()
        {
            var list = new List<GameObject>();
            foreach (GameObject go in new List<GameObject>(s_objects))
                if (go.m_transform.m_parent == null && !go.m_isAsset && !go.m_destroyed) AddTree(go, list);
            return list;
        }
        static void AddTree(GameObject go, List<GameObject> into)
        {
            into.Add(go);
            foreach (Transform ch in go.m_transform.m_children) AddTree(ch.m_gameObject, into);
        }

        // ---- activation: Awake/OnEnable/OnDisable as objects come into and go out of the live scene ----
        internal static void Refresh(GameObject go)
        {
            if (go == null) return;
            bool live = !go.m_destroyed && go.activeInHierarchy && InScene(go);
            if (live != go.m_live)
            {
                go.m_live = live;
                foreach (Component c in go.m_components.ToArray())
                {
                    if (!(c is MonoBehaviour mb) || mb.m_destroyed) continue;
                    if (live) Wake(mb);
                    else Sleep(mb);
                    if (go.m_live != live) break;
                }
            }
            foreach (Transform ch in go.m_transform.m_children.ToArray()) Refresh(ch.m_gameObject);
        }

        static void Wake(MonoBehaviour mb)
        {
            if (!mb.m_gameObject.m_live) return;
            if (!mb.m_awoken)
            {
                mb.m_awoken = true;
                s_behaviours.Add(mb);
                Messages.Call(mb, "Awake");
            }
            if (mb.m_enabled && !mb.m_enabledCalled && mb.m_gameObject.m_live && !mb.m_destroyed)
            {
                mb.m_enabledCalled = true;
                Messages.Call(mb, "OnEnable");
            }
        }

        static void Sleep(MonoBehaviour mb)
        {
            if (mb.m_enabledCalled)
            {
                mb.m_enabledCalled = false;
                Messages.Call(mb, "OnDisable");
            }
            mb.StopAllCoroutines();
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!(b is MonoBehaviour mb) || b.m_gameObject == null || !b.m_gameObject.m_live || mb.m_destroyed) return;
            if (mb.m_enabled) Wake(mb);
            else if (mb.m_enabledCalled)
            {
                mb.m_enabledCalled = false;
                Messages.Call(mb, "OnDisable");
            }
        }

        internal static Component AddComponent(GameObject go, Type type) { return AddComponent(go, type, null); }

        // `fill` sets the new component's fields before it wakes (a blank placeholder's, as read from its asset);
        // one the code adds to a blank object gets its serialized arrays and lists empty (Resources.Empty).
        internal static Component AddComponent(GameObject go, Type type, Action<Component> fill)
        {
            if (type == null || !typeof(Component).IsAssignableFrom(type) || type.IsAbstract)
            {
                Debug.LogError("AddComponent: " + type + " is not a component type");
                return null;
            }
            if (type == typeof(Transform)) return go.m_transform;
            foreach (RequireComponent req in type.GetCustomAttributes(typeof(RequireComponent), true))
                foreach (Type t in new[] { req.m_Type0, req.m_Type1 })
                    if (t != null && go.GetComponent(t) == null) AddComponent(go, t);
            var c = (Component)Activator.CreateInstance(type, true);
            Attach(go, c);
            if (fill == null && go.m_blank) fill = Resources.Empty;
            fill?.Invoke(c);
            if (c is MonoBehaviour mb && go.m_live) Wake(mb);
            return c;
        }

        internal static void Attach(GameObject go, Component c)
        {
            c.m_gameObject = go;
            go.m_components.Add(c);
        }

        // ---- destroy ----
        internal static void ScheduleDestroy(Object obj, float delay)
        {
            s_destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + Math.Max(0f, delay)));
        }

        internal static void FlushDestroyed(bool all)
        {
            var due = new List<Object>();
            for (int i = 0; i < s_destroyQueue.Count; i++)
            {
                if (all || s_destroyQueue[i].Value <= Time.time)
                {
                    due.Add(s_destroyQueue[i].Key);
                    s_destroyQueue.RemoveAt(i--);
                }
            }
            foreach (Object o in due) if (Object.Alive(o)) DestroyNow(o);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj is GameObject go)
            {
                Transform parent = go.m_transform.m_parent;
                DestroyTree(go);
                if (parent != null) parent.m_children.Remove(go.m_transform);
                go.m_transform.m_parent = null;
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the transform component is not allowed.");
            }
            else if (obj is Component c)
            {
                // Unlike Unity, this stub does no RequireComponent check, so the component goes
                // even when another one on the object requires it; Unity refuses and logs an error
                // instead.
                if (c is MonoBehaviour mb) Finish(mb);
                c.m_destroyed = true;
                c.m_gameObject?.m_components.Remove(c);
            }
            else
            {
                if (obj is ScriptableObject) { Messages.Call(obj, "OnDisable"); Messages.Call(obj, "OnDestroy"); }
                obj.m_destroyed = true;
            }
        }

        static void DestroyTree(GameObject go)
        {
            if (go.m_destroyed) return;
            foreach (Component c in go.m_components.ToArray())
                if (c is MonoBehaviour mb && mb.m_enabledCalled) { mb.m_enabledCalled = false; Messages.Call(mb, "OnDisable"); }
            go.m_live = false;
            foreach (Transform ch in go.m_transform.m_children.ToArray()) DestroyTree(ch.m_gameObject);
            foreach (Component c in go.m_components.ToArray())
            {
                if (c is MonoBehaviour mb) Finish(mb);
                c.m_destroyed = true;
            }
            go.m_destroyed = true;
            s_objects.Remove(go);
        }

        static void Finish(MonoBehaviour mb)
        {
            if (mb.m_destroyed) return;
            if (mb.m_enabledCalled) { mb.m_enabledCalled = false; Messages.Call(mb, "OnDisable"); }
            mb.StopAllCoroutines();
            s_invokes.RemoveAll(i => i.owner == mb);
            if (mb.m_awoken) Messages.Call(mb, "OnDestroy");
            mb.m_destroyed = true;
            s_finished++;
        }

        static MonoBehaviour[] Live()
        {
            if (s_finished > 0) { s_behaviours.RemoveAll(b => b.m_destroyed); s_finished = 0; }
            return s_behaviours.ToArray();
        }

        // ---- Invoke ----
        internal static void AddInvoke(MonoBehaviour mb, string method, float time, float repeat)
        {
            s_invokes.Add(new Invocation { owner = mb, method = method, time = Time.time + time, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour mb, string method)
        {
            s_invokes.RemoveAll(i => i.owner == mb && (method == null || i.method == method));
        }
        internal static bool IsInvoking(MonoBehaviour mb, string method)
        {
            return s_invokes.Exists(i => i.owner == mb && (method == null || i.method == method));
        }
        internal static void RunInvokes()
        {
            foreach (Invocation inv in s_invokes.ToArray())
            {
                if (inv.time > Time.time || !s_invokes.Contains(inv)) continue;
                if (!Object.Alive(inv.owner)) { s_invokes.Remove(inv); continue; }
                if (inv.repeat > 0f) inv.time += inv.repeat;
                else s_invokes.Remove(inv);
                // If the named method does not exist, this stub does nothing; Unity logs an error
                // that the method couldn't be called.
                Messages.Call(inv.owner, inv.method);
            }
        }

        // ---- the frame's passes over the live behaviours ----
        internal static void RunStarts()
        {
            foreach (MonoBehaviour mb in Live())
            {
                if (mb.m_started || !mb.isActiveAndEnabled || mb.m_destroyed) continue;
                mb.m_started = true;
                object r = Messages.Call(mb, "Start");
                if (r is IEnumerator e && mb.isActiveAndEnabled) mb.StartCoroutine(e);
            }
        }

        internal static void RunMessage(string message)
        {
            foreach (MonoBehaviour mb in Live())
                if (mb.m_started && mb.isActiveAndEnabled && !mb.m_destroyed) Messages.Call(mb, message);
        }

        internal static void RunCoroutines(bool endOfFrame)
        {
            foreach (MonoBehaviour mb in Live())
            {
                if (mb.m_coroutines.Count == 0) continue;
                foreach (Coroutine co in mb.m_coroutines.ToArray())
                    if (co.Ready(endOfFrame)) co.Step();
            }
        }

        internal static void SendToAll(string message)
        {
            foreach (MonoBehaviour mb in Live())
                if (mb.isActiveAndEnabled) Messages.Call(mb, message);
        }

        // Destroys every object, the scene's and the assets', and forgets pending work.
        internal static void DestroyAll()
        {
            foreach (GameObject go in new List<GameObject>(s_objects))
                if (!go.m_destroyed && go.m_transform.m_parent == null) DestroyNow(go);
            s_objects.Clear();
            s_behaviours.Clear();
            s_finished = 0;
            s_destroyQueue.Clear();
            s_invokes.Clear();
        }

        // Destroys the scene's roots but those kept with DontDestroyOnLoad (a scene load).
        internal static void UnloadScene()
        {
            foreach (GameObject go in new List<GameObject>(s_objects))
                if (!go.m_destroyed && go.m_transform.m_parent == null && !go.m_isAsset && !go.m_dontDestroy) DestroyNow(go);
        }
    }

    // Finds and calls a script's messages by name, at any access level, as the engine does.
    internal static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo[]> s_cache = new Dictionary<(Type, string), MethodInfo[]>();

        static MethodInfo[] Find(Type type, string name)
        {
            var key = (type, name);
            MethodInfo[] found;
            lock (s_cache) if (s_cache.TryGetValue(key, out found)) return found;
            var list = new List<MethodInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name && !m.IsAbstract && !m.ContainsGenericParameters && m.GetParameters().Length <= 1
                        && !list.Exists(x => x.GetBaseDefinition() == m.GetBaseDefinition()))
                        list.Add(m);
            found = list.ToArray();
            lock (s_cache) s_cache[key] = found;
            return found;
        }

        internal static object Call(object target, string name) { return Call(target, name, null, out bool _); }

        // Calls the message with no argument, or with `arg` where the method takes one; logs what it throws.
        internal static object Call(object target, string name, object arg, out bool found)
        {
            MethodInfo[] ms = Find(target.GetType(), name);
            found = ms.Length > 0;
            if (!found) return null;
            MethodInfo pick = null;
            foreach (MethodInfo m in ms)
            {
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0 && arg == null) { pick = m; break; }
                if (ps.Length == 1 && (arg == null ? !ps[0].ParameterType.IsValueType || ps[0].HasDefaultValue : ps[0].ParameterType.IsInstanceOfType(arg))) pick = pick ?? m;
            }
            if (pick == null) pick = ms[0];
            ParameterInfo[] pp = pick.GetParameters();
            object[] args = pp.Length == 0 ? null : new[] { arg ?? (pp[0].HasDefaultValue ? pp[0].DefaultValue : null) };
            try { return pick.Invoke(target, args); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return null;
        }

        internal static bool Send(object target, string name, object arg)
        {
            Call(target, name, arg, out bool found);
            return found;
        }
    }
}
