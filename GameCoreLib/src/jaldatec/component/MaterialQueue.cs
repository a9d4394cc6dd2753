/*
 * Keeps a serialized list of materials, each with a base render queue and an offset. It writes
 * Queue + Offset into each material's renderQueue whenever the component is enabled, including in
 * edit mode, or whenever Apply is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace jaldatec.component
{
    [ExecuteInEditMode]
    public class MaterialQueue : MonoBehaviour
    {
        [Serializable]
        public class Entry
        {
            public Material Material;
            public int Queue;
            public int Offset;

            public void Apply()
            {
                if (Material)
                    Material.renderQueue = Queue + Offset;
            }
        }

        [SerializeField]
        internal List<Entry> m_list;

        void OnEnable()
        {
            Apply();
        }

        public void Apply()
        {
            if (m_list == null)
                return;

            foreach(var _it in m_list)
            {
                _it.Apply();
            }
        }

        public void Add(Material p_material)
        {
            var _result = Get(p_material);

            if (_result != null)
                return;

            _result = new Entry();
            _result.Material = p_material;
            // Queue starts from the material's current renderQueue, for example 3000, so with
            // Offset 0 Apply leaves it at 3000 until the offset changes.
            _result.Queue = p_material.renderQueue;
            _result.Offset = 0;

            m_list.Add(_result);
        }

        public Entry Get(Material p_material)
        {
            return m_list.Find(it => it.Material == p_material);
        }
    }
}
