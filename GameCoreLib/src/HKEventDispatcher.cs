using System;
using System.Collections.Generic;

/// <summary>
/// Sends IEventObjects to the listeners registered for their EventId, in the order they were added.
/// </summary>
public class HKEventDispatcher
{
    private readonly Dictionary<int, List<Action<IEventObject>>> listeners = new Dictionary<int, List<Action<IEventObject>>>();

    public void AddListener(int _eventId, Action<IEventObject> _listener)
    {
        List<Action<IEventObject>> list;
        if (!listeners.TryGetValue(_eventId, out list))
        {
            list = new List<Action<IEventObject>>();
            listeners.Add(_eventId, list);
        }
        list.Add(_listener);
    }

    public void RemoveListener(int _eventId, Action<IEventObject> _listener)
    {
        List<Action<IEventObject>> list;
        if (listeners.TryGetValue(_eventId, out list))
        {
            list.Remove(_listener);
        }
    }

    public void RemoveAllListeners()
    {
        listeners.Clear();
    }

    public void Dispatch(IEventObject _event)
    {
        List<Action<IEventObject>> list;
        if (_event == null || !listeners.TryGetValue(_event.EventId, out list))
        {
            return;
        }
        // A copy, so a listener may add or remove listeners while the event is sent.
        foreach (Action<IEventObject> listener in list.ToArray())
        {
            listener(_event);
        }
    }
}
