using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the manager for one target from its trigger configs, in config order (the order that
/// hasEvent scans and that breaks priority ties).
/// </summary>
public partial class NewTriggerManage
{
    public NewTriggerManage(GameObject _target, List<TriggerConfigBase> _triggers)
    {
        Target = _target;
        Groups = new List<TriggerItem>();
        if (null == _triggers)
        {
            return;
        }
        foreach (var trigger in _triggers)
        {
            if (null == trigger)
            {
                continue;
            }
            var item = new TriggerItem(trigger);
            // hasEvent calls the condition and ExecuteTrigger the event without null checks, so a
            // trigger whose condition or event type has no instance is left out.
            if (null == item._Con || null == item._Eve)
            {
                continue;
            }
            item.LastTime = System.DateTime.MinValue;
            Groups.Add(item);
        }
    }
}
