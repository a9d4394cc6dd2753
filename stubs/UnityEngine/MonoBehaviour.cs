// Stand-in for the Unity engine: MonoBehaviour, a script component with coroutines and timed Invoke calls.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started, m_enabledCalled;
        internal readonly List<Coroutine> m_coroutines = new List<Coroutine>();

        public static void print(object message) { Debug.Log(message); }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (m_gameObject == null || !m_gameObject.m_live)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            var co = new Coroutine(this, routine);
            m_coroutines.Add(co);
            co.Step();
            return co;
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            object r = Messages.Call(this, methodName, value, out bool found);
            if (!found) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            var e = r as IEnumerator;
            if (e == null) return null;
            Coroutine co = StartCoroutine(e);
            if (co != null) co.m_methodName = methodName;
            return co;
        }
        public void StopCoroutine(IEnumerator routine)
        {
            foreach (Coroutine co in m_coroutines.ToArray()) if (co.Runs(routine)) co.Stop();
        }
        public void StopCoroutine(Coroutine routine) { if (routine != null && routine.m_owner == this) routine.Stop(); }
        public void StopCoroutine(string methodName)
        {
            foreach (Coroutine co in m_coroutines.ToArray()) if (co.m_methodName == methodName) co.Stop();
        }
        public void StopAllCoroutines()
        {
            foreach (Coroutine co in m_coroutines.ToArray()) co.Stop();
        }

        // ---- Invoke ----
        public void Invoke(string methodName, float time) { Engine.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { Engine.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke() { Engine.CancelInvoke(this, null); }
        public void CancelInvoke(string methodName) { Engine.CancelInvoke(this, methodName); }
        public bool IsInvoking() { return Engine.IsInvoking(this, null); }
        public bool IsInvoking(string methodName) { return Engine.IsInvoking(this, methodName); }
    }
}
