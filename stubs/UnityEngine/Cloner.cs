// Stand-in for the Unity engine: Instantiate's copying of an object tree, its components and their serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Cloner
    {
        static readonly object Skip = new object();

        internal static Object Clone(Object original, Transform parent, bool worldSpace, Vector3? position, Quaternion? rotation)
        {
            if (!Object.Alive(original)) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject ?? (original as Component)?.gameObject;
            if (srcGo == null)
            {
                Object copy = original.Copy();
                copy.name = original.name + "(Clone)";
                copy.m_destroyed = false;
                if (copy is ScriptableObject) { Messages.Call(copy, "Awake"); Messages.Call(copy, "OnEnable"); }
                return copy;
            }

            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject root = CloneTree(srcGo, map);
            root.name = srcGo.name + "(Clone)";
            foreach (KeyValuePair<object, object> kv in new List<KeyValuePair<object, object>>(map))
                if (kv.Key is Component src && !(src is Transform)) CopyFields(src, kv.Value, src.GetType(), map, 0);

            Transform t = root.transform;
            if (parent != null)
            {
                t.m_parent = parent;
                parent.m_children.Add(t);
                if (worldSpace && !position.HasValue)
                {
                    t.position = srcGo.transform.position;
                    t.rotation = srcGo.transform.rotation;
                }
            }
            if (position.HasValue) t.position = position.Value;
            if (rotation.HasValue) t.rotation = rotation.Value;
            SetScene(root);
            Engine.Refresh(root);
            return original is GameObject ? root : (Object)map[original];
        }

        static void SetScene(GameObject go)
        {
            go.m_isAsset = false;
            foreach (Transform ch in go.m_transform.m_children) SetScene(ch.m_gameObject);
        }

        static GameObject CloneTree(GameObject src, Dictionary<object, object> map)
        {
            var go = new GameObject(src.name, true);
            go.m_activeSelf = src.m_activeSelf;
            go.layer = src.layer;
            go.tag = src.tag;
            go.isStatic = src.isStatic;
            go.m_blank = src.m_blank;
            go.m_placeholder = src.m_placeholder;
            map[src] = go;
            map[src.m_transform] = go.m_transform;
            go.m_transform.localPosition = src.m_transform.localPosition;
            go.m_transform.localRotation = src.m_transform.localRotation;
            go.m_transform.localScale = src.m_transform.localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                if (c is Behaviour b) ((Behaviour)copy).m_enabled = b.m_enabled;
                Engine.Attach(go, copy);
                map[c] = copy;
            }
            foreach (Transform ch in src.m_transform.m_children)
            {
                GameObject cc = CloneTree(ch.m_gameObject, map);
                cc.m_transform.m_parent = go.m_transform;
                go.m_transform.m_children.Add(cc.m_transform);
            }
            return go;
        }

        // Copies what the engine would serialize: public or [SerializeField] fields of scripts,
        // and every field the engine's own components declare (their settings).
        static void CopyFields(object src, object dst, Type type, Dictionary<object, object> map, int depth)
        {
            for (Type t = type; t != null && t != typeof(object) && t != typeof(MonoBehaviour) && t != typeof(Behaviour)
                 && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                bool engine = t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsNotSerialized) continue;
                    if (!engine && !f.IsPublic && f.GetCustomAttribute<SerializeField>() == null) continue;
                    object v = Convert(f.GetValue(src), f.FieldType, map, depth);
                    if (v != Skip) f.SetValue(dst, v);
                }
            }
        }

        static object Convert(object v, Type declared, Dictionary<object, object> map, int depth)
        {
            if (v == null) return null;
            if (v is Object o) return map.TryGetValue(o, out object m) ? m : o;
            Type vt = v.GetType();
            // Every struct is copied here, while Unity serializes only structs marked
            // [Serializable] and leaves fields of other struct types at their defaults.
            if (vt.IsPrimitive || vt.IsEnum || v is string || vt.IsValueType) return v;
            // Past this nesting the field is not set, so it keeps what the new object's
            // constructor gave it, and one skipped element drops the whole array or list; Unity's
            // serializer goes down ten levels.
            if (depth > 6) return Skip;
            if (v is Array arr && arr.Rank == 1)
            {
                Array copy = Array.CreateInstance(vt.GetElementType(), arr.Length);
                for (int i = 0; i < arr.Length; i++)
                {
                    object e = Convert(arr.GetValue(i), vt.GetElementType(), map, depth + 1);
                    if (e == Skip) return Skip;
                    copy.SetValue(e, i);
                }
                return copy;
            }
            if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
            {
                var copy = (IList)Activator.CreateInstance(vt);
                Type et = vt.GetGenericArguments()[0];
                foreach (object item in (IList)v)
                {
                    object e = Convert(item, et, map, depth + 1);
                    if (e == Skip) return Skip;
                    copy.Add(e);
                }
                return copy;
            }
            if (Engine.Serializable(vt))
            {
                object copy = vt.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                    ? Activator.CreateInstance(vt, true) : RuntimeHelpers.GetUninitializedObject(vt);
                CopyFields(v, copy, vt, map, depth + 1);
                return copy;
            }
            return Skip;
        }
    }
}
