using System;
using System.Collections.Generic;

/// <summary>
/// The game's numbered events (HKEventDefine ids): broadcastEvent hands the argument to every
/// listener of that id, in the order they were added.
/// </summary>
public class HKEventSystem
{
    private static HKEventSystem instance;

    private readonly Dictionary<int, List<Action<object>>> listeners = new Dictionary<int, List<Action<object>>>();

    public static HKEventSystem getInstance()
    {
        if (instance == null)
        {
            instance = new HKEventSystem();
        }
        return instance;
    }

    /// <summary>
    /// Starts the event system empty: listeners from before are dropped.
    /// </summary>
    public void init()
    {
        listeners.Clear();
    }

    public void addEventListener(int _eventId, Action<object> _listener)
    {
        List<Action<object>> list;
        if (!listeners.TryGetValue(_eventId, out list))
        {
            list = new List<Action<object>>();
            listeners.Add(_eventId, list);
        }
        list.Add(_listener);
    }

    /// <summary>
    /// Takes off a listener that addEventListener added; one that isn't there is passed over.
    /// </summary>
    public void removeEventListener(int _eventId, Action<object> _listener)
    {
        List<Action<object>> list;
        if (listeners.TryGetValue(_eventId, out list))
        {
            list.Remove(_listener);
        }
    }

    /// <summary>
    /// An event without an argument: its listeners get null.
    /// </summary>
    public void broadcastEvent(int _eventId)
    {
        broadcastEvent(_eventId, null);
    }

    /// <summary>
    /// The same as broadcastEvent(int, object), with the argument's type named by the caller.
    /// </summary>
    public void broadcastEvent<T>(int _eventId, T _param)
    {
        broadcastEvent(_eventId, (object)_param);
    }

    public void broadcastEvent(uint _eventId, object _param)
    {
        broadcastEvent((int)_eventId, _param);
    }

    public void broadcastEvent(int _eventId, object _param)
    {
        List<Action<object>> list;
        if (!listeners.TryGetValue(_eventId, out list))
        {
            return;
        }
        foreach (Action<object> listener in list.ToArray())
        {
            listener(_param);
        }
    }
}
