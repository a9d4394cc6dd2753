/*
 * Holds a serialized list of target and method-name pairs. While the editor is not playing, each
 * OnGUI call passes every pair to Reflection.Invoke with an empty argument array. Add and Remove
 * edit the list, and entries whose target has been destroyed are dropped during that pass. In play
 * mode the component destroys itself from Start, OnEnable or OnGUI.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using jaldatec.system;

[ExecuteInEditMode]
public class GameViewGizmo : MonoBehaviour
{
    [SerializeField]
    internal List<Handler> m_list;

    [Serializable]
    internal class Handler
    {
        internal UnityEngine.Object Target;
        internal string Method;
    }

    public void Add(UnityEngine.Object p_target, string p_method)
    {
        var _list = m_list;

        if (_list == null)
            _list = m_list = new List<Handler>();

        // Pairs are unique, so an entry with the same target and method makes Add a no-op.
        var _result = _list.Find(it =>
        {
            if (it.Target == p_target && it.Method == p_method)
                return true;

            return false;
        });

        if (_result != null)
            return;

        _result = new Handler();

        _result.Target = p_target;
        _result.Method = p_method;

        _list.Add(_result);
    }

    public void Remove(UnityEngine.Object p_target)
    {
        Remove(p_target, string.Empty);
    }

    public void Remove(UnityEngine.Object p_target, string p_method)
    {
        var _list = m_list;

        if (_list == null)
            return;

        // A null or empty method name removes every entry for the target, which is how the
        // one-argument overload works.
        if (string.IsNullOrEmpty(p_method))
        {
            _list.RemoveAll(it =>
            {
                return (p_target == it.Target);
            });
        }
        else
        {
            _list.RemoveAll(it =>
            {
                return (p_target == it.Target && p_method == it.Method);
            });
        }
    }

    void Start()
    {
        if (Application.isPlaying)
            Destroy(this);
    }

    void OnEnable()
    {
        if (Application.isPlaying)
            Destroy(this);
    }

    void OnGUI()
    {
        if (Application.isPlaying)
        {
            Destroy(this);
        }
        else
        {
            if (m_list == null)
                return;

            for (int i = 0; i < m_list.Count; ++i)
            {
                // Unity's bool conversion is false for destroyed objects, and i-- keeps the index
                // on the element that slid into the removed slot.
                if (!m_list[i].Target)
                {
                    m_list.RemoveAt(i--);
                    continue;
                }

                jaldatec.system.Reflection<System.Object>.Invoke(m_list[i].Target, m_list[i].Method, new object[0]);
            }
        }
    }
}
