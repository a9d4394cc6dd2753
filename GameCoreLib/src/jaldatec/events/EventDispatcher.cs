/*
 * Maps each enum event type to one multicast delegate and invokes it with the event on dispatch.
 * Listeners are merged with Delegate.Combine and split with Delegate.Remove, and the typed
 * Listener methods go through the same untyped delegate paths.
 */
using System;
using System.Collections.Generic;

namespace jaldatec.events {
    public class EventDispatcher {

        public delegate void Listener(BaseEvent p_event);

        private Dictionary<Enum, Delegate> m_table;

        public EventDispatcher() {
            m_table = new Dictionary<Enum, Delegate>();
        }

        // Public methods
        public void AddDelegate(Enum p_type, Delegate p_listener) {
            // Adding the same delegate twice puts it twice in the invocation list, so it runs
            // twice per dispatch.
            m_table[p_type] = m_table.ContainsKey(p_type) ? Delegate.Combine(m_table[p_type], p_listener) : p_listener;
        }

        public void RemoveDelegate(Enum p_type, Delegate p_listener) {
            if(m_table.ContainsKey(p_type)) {
                var newDelegate = Delegate.Remove(m_table[p_type], p_listener);
                // Removing the last delegate yields null, and dropping the key keeps Dispatch's
                // ContainsKey check as the no-listener test.
                if(newDelegate == null) {
                    m_table.Remove(p_type);
                } else {
                    m_table[p_type] = newDelegate;
                }
            }
        }

        public void AddListener(Enum p_type, Listener p_listener) {
            AddDelegate(p_type, p_listener);
        }

        public void RemoveListener(Enum p_type, Listener p_listener) {
            RemoveDelegate(p_type, p_listener);
        }

        public void RemoveAllListeners(Enum p_type) {
            m_table.Remove(p_type);
        }

        public bool HasListener(Enum p_type) {
            return m_table.ContainsKey(p_type) && m_table[p_type].GetInvocationList().Length > 0;
        }

        public virtual void Dispatch(BaseEvent p_event) {
            if(!m_table.ContainsKey(p_event.type)) {
                return;
            }
            if(p_event.target == null) {
                p_event.target = this;
            }
            // DynamicInvoke calls listeners in the order they were added, and an exception from a
            // listener arrives wrapped in TargetInvocationException.
            m_table[p_event.type].DynamicInvoke(p_event);
        }

        public void ClearAllListeners() {
            m_table.Clear();
        }
    }
}
