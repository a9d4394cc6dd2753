// Stand-in for the Unity engine: Coroutine and the yield instructions; the frame loop steps them.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class YieldInstruction { }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_seconds;
        public WaitForSeconds(float seconds) { m_seconds = seconds; }
    }

    public sealed partial class WaitForEndOfFrame : YieldInstruction { }

    public sealed partial class WaitForFixedUpdate : YieldInstruction { }

    // A wait written as an IEnumerator: it holds its coroutine while keepWaiting is true.
    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_owner;
        internal string m_methodName;
        readonly Stack<IEnumerator> m_stack = new Stack<IEnumerator>();
        readonly IEnumerator m_routine;
        internal bool m_done;
        enum Wait { Frame, Until, EndOfFrame, Other, Async }
        Wait m_wait;
        float m_until;
        int m_waitFrame;
        Coroutine m_other;
        AsyncOperation m_async;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_owner = owner;
            m_routine = routine;
            m_stack.Push(routine);
        }

        internal bool Runs(IEnumerator routine) { return ReferenceEquals(m_routine, routine); }

        internal void Stop()
        {
            m_done = true;
            m_owner.m_coroutines.Remove(this);
        }

        // Whether this coroutine may go on in the given phase (endOfFrame: after the late updates).
        internal bool Ready(bool endOfFrame)
        {
            if (m_done) return false;
            if (!endOfFrame && m_wait != Wait.EndOfFrame && Time.frameCount <= m_waitFrame) return false;
            switch (m_wait)
            {
                case Wait.EndOfFrame: return endOfFrame;
                case Wait.Until: return !endOfFrame && Time.time >= m_until;
                case Wait.Other: return !endOfFrame && (m_other == null || m_other.m_done);
                case Wait.Async: return !endOfFrame && m_async.isDone;
                default: return !endOfFrame;
            }
        }

        internal void Step()
        {
            while (!m_done)
            {
                IEnumerator top = m_stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e)
                {
                    Debug.LogException(e);
                    Stop();
                    return;
                }
                if (!more)
                {
                    m_stack.Pop();
                    if (m_stack.Count == 0) { Stop(); return; }
                    continue;
                }
                object cur = top.Current;
                m_waitFrame = Time.frameCount;
                if (cur is WaitForSeconds ws) { m_wait = Wait.Until; m_until = Time.time + ws.m_seconds; return; }
                if (cur is WaitForEndOfFrame) { m_wait = Wait.EndOfFrame; return; }
                if (cur is Coroutine co)
                {
                    if (co.m_done) continue;
                    m_wait = Wait.Other; m_other = co; return;
                }
                if (cur is AsyncOperation ao)
                {
                    if (ao.isDone) continue;
                    m_wait = Wait.Async; m_async = ao; return;
                }
                if (cur is IEnumerator nested) { m_stack.Push(nested); continue; }
                // Anything else, WaitForFixedUpdate included, resumes on the next frame in this
                // stub; Unity resumes a WaitForFixedUpdate after the next physics step instead.
                m_wait = Wait.Frame;
                return;
            }
        }
    }
}
