/*
 * Keeps global event listeners keyed by event name, with one callback per owner per event, and
 * calls them when the event is sent. Add and Remove edit a per-event list, while Send walks a copy
 * of it, so listeners may add or remove others while an event runs. Enum names are turned into
 * ints first, so every method must look keys up through KeyOf.
 */
using System;
using System.Collections.Generic;

namespace ElnoDex
{
    [HKSingletonTag]
    public class EventComponent : IEventComponent
    {
        private class Listener
        {
            public object Owner;
            public Action<object> Callback;
        }

        private readonly Dictionary<object, List<Listener>> listeners = new Dictionary<object, List<Listener>>();

        /// <summary>
        /// An owner listens to an event once: adding again replaces its callback.
        /// </summary>
        public void AddGlobleEventListener(object _owner, object _eventName, Action<object> _callback)
        {
            if (null == _eventName || null == _callback)
            {
                return;
            }
            object key = KeyOf(_eventName);
            List<Listener> list;
            if (!listeners.TryGetValue(key, out list))
            {
                list = new List<Listener>();
                listeners.Add(key, list);
            }
            for (int i = 0; i < list.Count; i++)
            {
                // Owners are matched by reference, so all null owners share one slot on an event.
                if (ReferenceEquals(list[i].Owner, _owner))
                {
                    list[i].Callback = _callback;
                    return;
                }
            }
            list.Add(new Listener { Owner = _owner, Callback = _callback });
        }

        public void RemoveGlobleEventListener(object _owner, object _eventName)
        {
            if (null == _eventName)
            {
                return;
            }
            List<Listener> list;
            if (listeners.TryGetValue(KeyOf(_eventName), out list))
            {
                // Empty lists stay in the dictionary, and Send treats them as having no listeners.
                list.RemoveAll(_l => ReferenceEquals(_l.Owner, _owner));
            }
        }

        /// <summary>
        /// Listeners are called in the order they were added; one added or removed by a listener
        /// takes effect from the next send.
        /// </summary>
        public void SendGlobleEvent(object _eventName, object _args = null)
        {
            if (null == _eventName)
            {
                return;
            }
            List<Listener> list;
            if (!listeners.TryGetValue(KeyOf(_eventName), out list) || list.Count == 0)
            {
                return;
            }
            Listener[] current = list.ToArray();
            for (int i = 0; i < current.Length; i++)
            {
                // A callback that throws stops the rest of this send.
                current[i].Callback(_args);
            }
        }

        private static object KeyOf(object _eventName)
        {
            if (_eventName is Enum)
            {
                // An enum value and an int of the same number, or two enum types with equal
                // values, reach the same listeners; an enum whose value does not fit in int
                // throws.
                return Convert.ToInt32(_eventName);
            }
            return _eventName;
        }
    }
}
