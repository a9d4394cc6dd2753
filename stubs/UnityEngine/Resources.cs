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
                asset = prefab ? Placeholder(LastPart(path), FindType(LastPart(path), typeof(MonoBehaviour)), 0) : Make(path, type);
                if (asset == null) return null;
                s_cache[key] = asset;
            }
            // One prefab a path: a load that names a component it lacks adds that component to it.
            if (asset is GameObject go && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract && go.GetComponent(type) == null)
                Fill(go, go.AddComponent(type), 0);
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
                Fill(null, so, 0);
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

        // A blank prefab: a GameObject out of the scene carrying `comp`, whose serialized fields that hold
        // a component or GameObject point to blank children; arrays and lists are empty, strings "",
        // [Serializable] classes new, as the engine reads them from an asset.
        internal static GameObject Placeholder(string name, Type comp, int depth)
        {
            var go = new GameObject(name, true);
            if (comp != null) Fill(go, go.AddComponent(comp), depth);
            return go;
        }

        static void Fill(GameObject go, object c, int depth)
        {
            for (Type t = c.GetType(); t != null && t.Assembly != typeof(Object).Assembly; t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized || (!f.IsPublic && f.GetCustomAttribute<SerializeField>() == null)) continue;
                    if (f.GetValue(c) != null) continue;
                    Type ft = f.FieldType;
                    if (ft == typeof(string)) f.SetValue(c, "");
                    else if (ft.IsArray) f.SetValue(c, Array.CreateInstance(ft.GetElementType(), 0));
                    else if (ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>)) f.SetValue(c, Activator.CreateInstance(ft));
                    else if (Engine.Serializable(ft) && !ft.IsAbstract && ft.GetConstructor(Type.EmptyTypes) != null && depth < 3)
                    {
                        object plain = Activator.CreateInstance(ft);
                        f.SetValue(c, plain);
                        Fill(null, plain, depth + 1);
                    }
                    else if (go == null) continue;
                    else if (ft == typeof(GameObject) || ft == typeof(Transform) || ft == typeof(Component))
                    {
                        var child = new GameObject(f.Name, true);
                        child.transform.SetParent(go.transform, false);
                        f.SetValue(c, ft == typeof(GameObject) ? (object)child : child.transform);
                    }
                    else if (typeof(Component).IsAssignableFrom(ft) && !ft.IsAbstract && depth < 3)
                    {
                        var child = new GameObject(f.Name, true);
                        child.transform.SetParent(go.transform, false);
                        Component cc = child.AddComponent(ft);
                        if (cc == null) continue;
                        f.SetValue(c, cc);
                        if (!ft.IsInstanceOfType(c)) Fill(child, cc, depth + 1);
                    }
                }
        }

        static readonly Dictionary<string, Type> s_types = new Dictionary<string, Type>();

        // A class of this name, deriving from `baseType`, in any loaded assembly.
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
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (Type t in types)
                    if (t != null && t.Name == name && baseType.IsAssignableFrom(t) && !t.IsAbstract && !t.ContainsGenericParameters) return t;
            }
            return null;
        }
    }
}
