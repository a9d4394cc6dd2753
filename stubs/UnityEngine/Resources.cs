// Stand-in for the Unity engine: Resources, assets the host provides, files under run/Resources, else blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Resources
    {
        static readonly Dictionary<string, Object> s_provided = new Dictionary<string, Object>();
        static readonly Dictionary<string, Object> s_cache = new Dictionary<string, Object>();

        /// <summary>The host hands in a real asset under a path (e.g. the "HKFramework" prefab). A GameObject
        /// handed in is taken out of the scene: build it after calling this, or inactive, so nothing wakes in it.</summary>
        public static void Provide(string path, Object asset)
        {
            path = Normalize(path);
            if (asset is GameObject go)
            {
                go.transform.SetParent(null, true);
                go.m_isAsset = true;
                Engine.Refresh(go);
                go.m_activeSelf = true;
            }
            s_provided[path] = asset;
        }

        internal static void Clear() { s_provided.Clear(); s_cache.Clear(); }

        static string Normalize(string path) { return (path ?? "").Replace('\\', '/').Trim('/'); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            path = Normalize(path);
            Type type = systemTypeInstance ?? typeof(Object);
            if (s_provided.TryGetValue(path, out Object given) && Object.Alive(given)) return Pick(given, type);
            bool prefab = type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type);
            if (type == typeof(Object)) prefab = FindFile(path) == null;
            string key = prefab ? "prefab|" + path : type.FullName + "|" + path;
            if (!s_cache.TryGetValue(key, out Object asset) || !Object.Alive(asset))
            {
                asset = prefab ? Placeholder(LastPart(path), FindType(LastPart(path), typeof(MonoBehaviour))) : Make(path, type);
                if (asset == null) return null;
                s_cache[key] = asset;
            }
            // One prefab a path: a load that names a component it lacks adds that component to it.
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && go.Carried(type) == null)
                Add(go, type);
            return Pick(asset, type);
        }

        public static ResourceRequest LoadAsync(string path) { return LoadAsync(path, typeof(Object)); }
        public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
        public static ResourceRequest LoadAsync(string path, Type type) { return new ResourceRequest(Load(path, type)); }

        public static T GetBuiltinResource<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }

        static Object Pick(Object asset, Type type)
        {
            if (type.IsInstanceOfType(asset)) return asset;
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
            return null;
        }

        static string LastPart(string path) { int i = path.LastIndexOf('/'); return i < 0 ? path : path.Substring(i + 1); }

        // A file of the run's Resources folder with this path and any extension.
        internal static string FindFile(string path)
        {
            string dir = Path.Combine(Application.Folder("Resources"), Path.GetDirectoryName(path) ?? "");
            if (!Directory.Exists(dir)) return null;
            string name = Path.GetFileName(path);
            foreach (string f in Directory.GetFiles(dir))
                if (Path.GetFileNameWithoutExtension(f) == name || Path.GetFileName(f) == name) return f;
            return null;
        }

        static Object Make(string path, Type type)
        {
            string name = LastPart(path);
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                string file = FindFile(path);
                if (file != null) return new TextAsset(File.ReadAllBytes(file)) { name = name };
                if (type == typeof(TextAsset)) return null;
            }
            if (typeof(Texture).IsAssignableFrom(type) && !type.IsAbstract || type == typeof(Texture))
                return new Texture2D(1, 1) { name = name };
            if (typeof(ScriptableObject).IsAssignableFrom(type) && !type.IsAbstract)
            {
                var so = (ScriptableObject)Activator.CreateInstance(type, true);
                so.name = name;
                Fill(null, so, new List<object>());
                Messages.Call(so, "Awake");
                Messages.Call(so, "OnEnable");
                return so;
            }
            if (typeof(Object).IsAssignableFrom(type) && !type.IsAbstract && type.GetConstructor(Type.EmptyTypes) != null)
            {
                var o = (Object)Activator.CreateInstance(type);
                o.name = name;
                return o;
            }
            return null;
        }

        // A blank prefab: a GameObject out of the scene carrying `comp` (a class named like the asset,
        // or the component its first load or GetComponent names), filled as Fill says.
        internal static GameObject Placeholder(string name, Type comp)
        {
            GameObject go = Blank(name, null);
            go.m_placeholder = go;
            if (comp != null) Add(go, comp);
            return go;
        }

        // A blank object, a placeholder or a part of one: it answers what the code asks of it
        // (GetComponent, GetComponentInChildren, transform.Find), and so do its copies.
        internal static GameObject Blank(string name, GameObject parent)
        {
            var go = new GameObject(name, true) { m_blank = true };
            if (parent != null) go.transform.SetParent(parent.transform, false);
            return go;
        }

        // A blank object asked for a component it lacks gets it, added and filled. On a copy of a blank
        // prefab that carries no component yet, the first one asked is the prefab's too, so later copies
        // carry it from the start.
        internal static Component Answer(GameObject go, Type type)
        {
            if (!typeof(Component).IsAssignableFrom(type) || type.IsAbstract) return null;
            GameObject prefab = go.m_placeholder;
            if (prefab != go && Object.Alive(prefab) && prefab.m_components.Count == 1) Add(prefab, type);
            return Add(go, type);
        }

        static Component Add(GameObject go, Type type) { return Add(go, type, new List<object>()); }
        static Component Add(GameObject go, Type type, List<object> open)
        {
            return Engine.AddComponent(go, type, c => Fill(go, c, open));
        }

        // How many blank elements a serialized array or list of components or GameObjects holds. The
        // windows index fixed sets of tabs, lines and buttons: the fight HUD's six skill buttons and the
        // rune layer's six key buttons, the arena shop's three job tabs, the seven-day window's seven day
        // tabs, the bloodline view's lines up to linesList[12] (HKUIXuetongRenleiView). 13 holds the
        // largest of them; code that wants an exact count (7 and 4 seven-day tabs, 2 growth-fund tabs, 6
        // skills for a gamepad) finds 13 and takes its own other branch.
        internal const int Elements = 13;

        // Fills a blank component's serialized fields as the engine would read them from its asset: a
        // field holding a component or GameObject points to a blank child named after the field, its
        // component filled in turn at any depth; an array or list of them, null or empty, holds Elements
        // such children; other arrays and lists are empty, strings "", [Serializable] classes new and
        // filled. A field of a type that is being filled further up (`open`) points to that one (a part's
        // field for its window); of the type being filled itself it stays null, and so do plain classes
        // of such types (arrays and lists of them are empty), so a type that holds itself ends.
        static void Fill(GameObject go, object c, List<object> open)
        {
            open.Add(c);
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                    object v = f.GetValue(c);
                    Type ft = f.FieldType;
                    Type et = ft.IsArray ? ft.GetElementType() : ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>) ? ft.GetGenericArguments()[0] : null;
                    Type one = et ?? ft;
                    bool up = (Part(one) || Engine.Serializable(one)) && open.Exists(o => one.IsInstanceOfType(o));
                    if (et != null && go != null && !up && (v == null || ((ICollection)v).Count == 0) && Part(et))
                    {
                        var list = (IList)(ft.IsArray ? Array.CreateInstance(et, Elements) : v ?? Activator.CreateInstance(ft));
                        for (int i = 0; i < Elements; i++)
                        {
                            object e = Child(go, f.Name + i, et, open);
                            if (ft.IsArray) list[i] = e; else list.Add(e);
                        }
                        f.SetValue(c, list);
                    }
                    else if (v != null) continue;
                    else if (ft == typeof(string)) f.SetValue(c, "");
                    else if (et != null) f.SetValue(c, ft.IsArray ? Array.CreateInstance(et, 0) : Activator.CreateInstance(ft));
                    else if (up) f.SetValue(c, open.FindLast(o => o != c && ft.IsInstanceOfType(o) && o is Component));
                    else if (Engine.Serializable(ft) && !ft.IsAbstract && ft.GetConstructor(Type.EmptyTypes) != null)
                    {
                        object plain = Activator.CreateInstance(ft);
                        f.SetValue(c, plain);
                        Fill(go, plain, open);
                    }
                    else if (go != null && Part(ft)) f.SetValue(c, Child(go, f.Name, ft, open));
                }
            open.RemoveAt(open.Count - 1);
        }

        // A component the code adds to a blank object (a placeholder, a part or a copy of one), as its asset
        // would hold it: a serialized array or list that nothing set is empty, of any element type, never null.
        internal static void Empty(Component c)
        {
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) || f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                }
        }

        // A field type a blank child stands for: a GameObject, a Transform or a component that can be added.
        static bool Part(Type t)
        {
            return t == typeof(GameObject) || t == typeof(Component) || typeof(Component).IsAssignableFrom(t) && !t.IsAbstract;
        }

        static object Child(GameObject go, string name, Type type, List<object> open)
        {
            GameObject child = Blank(name, go);
            if (type == typeof(GameObject)) return child;
            if (type == typeof(Component) || type == typeof(Transform)) return child.transform;
            return Add(child, type, open);
        }

        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        // A class of this name, deriving from `baseType`, in any loaded assembly; else one of this name in another case.
        internal static Type FindType(string name, Type baseType)
        {
            string key = baseType.FullName + "|" + name;
            lock (s_types)
            {
                if (!s_types.TryGetValue(key, out Type found)) s_types[key] = found = Search(name, baseType);
                return found;
            }
        }
        static Type Search(string name, Type baseType)
        {
            Type other = null;
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase) && baseType.IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters)
                    {
                        if (t.Name == name) return t;
                        other = other ?? t;
                    }
            }
            return other;
        }
    }
}
