// Stand-in for the Unity engine: Component, a part attached to a GameObject; reaches its object's other parts.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject m_gameObject;

        /// <summary>
        /// This stub still returns the object after the component is destroyed, since destroying
        /// never clears m_gameObject; Unity throws MissingReferenceException instead.
        /// </summary>
        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject?.m_transform; } }
        public string tag { get { return m_gameObject.tag; } set { m_gameObject.tag = value; } }
        public bool CompareTag(string tag) { return m_gameObject.CompareTag(tag); }

        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public Component[] GetComponents(Type type) { return m_gameObject.GetComponents(type); }
        public T[] GetComponents<T>() { return m_gameObject.GetComponents<T>(); }
        public void GetComponents<T>(List<T> results) { m_gameObject.GetComponents(results); }
        public Component GetComponentInChildren(Type t) { return m_gameObject.GetComponentInChildren(t); }
        public Component GetComponentInChildren(Type t, bool includeInactive) { return m_gameObject.GetComponentInChildren(t, includeInactive); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T GetComponentInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentInChildren<T>(includeInactive); }
        public Component[] GetComponentsInChildren(Type t) { return m_gameObject.GetComponentsInChildren(t); }
        public Component[] GetComponentsInChildren(Type t, bool includeInactive) { return m_gameObject.GetComponentsInChildren(t, includeInactive); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_gameObject.GetComponentsInChildren<T>(includeInactive); }
        public void GetComponentsInChildren<T>(bool includeInactive, List<T> result) { m_gameObject.GetComponentsInChildren(includeInactive, result); }
        public void GetComponentsInChildren<T>(List<T> result) { m_gameObject.GetComponentsInChildren(result); }
        public Component GetComponentInParent(Type t) { return m_gameObject.GetComponentInParent(t); }
        public T GetComponentInParent<T>() { return m_gameObject.GetComponentInParent<T>(); }

        public void SendMessage(string methodName) { m_gameObject.SendMessage(methodName); }
        public void SendMessage(string methodName, object value) { m_gameObject.SendMessage(methodName, value); }
        public void SendMessage(string methodName, object value, SendMessageOptions options) { m_gameObject.SendMessage(methodName, value, options); }
        public void SendMessage(string methodName, SendMessageOptions options) { m_gameObject.SendMessage(methodName, options); }
    }

    // A component that can be switched on and off; an enabled one on a live object gets OnEnable/OnDisable.
    public partial class Behaviour : Component
    {
        internal bool m_enabled = true;

        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                Engine.EnabledChanged(this);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && m_gameObject != null && m_gameObject.m_live; } }
    }
}
