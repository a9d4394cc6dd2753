using System;
using CatLib;
using ElnoDex;

/// <summary>
/// The UI's access to the framework's global event bus (App.Make&lt;IEventComponent&gt;()), so the
/// windows hear what the reply handlers send there: one listener per owner and event; an enum and
/// its int name the same event.
/// </summary>
public class HKEventController : HKSingletonMonoBehaviour<HKEventController>
{
    private IEventComponent events
    {
        get { return App.Make<IEventComponent>(); }
    }

    public void AddGlobleEventListener(object _owner, object _eventName, Action<object> _callback)
    {
        events.AddGlobleEventListener(_owner, _eventName, _callback);
    }

    /// <summary>
    /// Hands the listener the event's argument as a T (default(T) when the event carries none).
    /// </summary>
    public void AddGlobleEventListener<T>(object _owner, object _eventName, Action<T> _callback)
    {
        if (null == _callback)
        {
            return;
        }
        events.AddGlobleEventListener(_owner, _eventName, _o => _callback(null == _o ? default(T) : (T)_o));
    }

    public void RemoveGlobleEventListener(object _owner, object _eventName)
    {
        events.RemoveGlobleEventListener(_owner, _eventName);
    }

    public void SendGlobleEvent(object _eventName, object _args = null)
    {
        events.SendGlobleEvent(_eventName, _args);
    }
}
