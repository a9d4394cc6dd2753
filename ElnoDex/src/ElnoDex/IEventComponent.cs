using System;

namespace ElnoDex
{
    /// <summary>
    /// Global events: a listener is kept per owner and event name; an event sent reaches every
    /// listener of its name. An enum name and its int value name the same event.
    /// </summary>
    public interface IEventComponent
    {
        void AddGlobleEventListener(object _owner, object _eventName, Action<object> _callback);
        void RemoveGlobleEventListener(object _owner, object _eventName);
        void SendGlobleEvent(object _eventName, object _args = null);
    }
}
