/*
 * Serializable trigger records pair a condition and an event, each with a list of string
 * parameters. TriggerItem turns one TriggerConfigBase into runtime objects: its constructor gets
 * condition and event instances from NewTriggerManage and gives each one the matching parameter
 * list from the config.
 */
using System.Collections.Generic;

[System.Serializable]
public class TriggerConfigBase
{
    public int ID;
    public string Name;
    public bool isLoop;
    /// <summary>
    /// Defaults to a single run when the serialized data leaves it unset.
    /// </summary>
    public int ExcuteTimes = 1;
    public double ExcuteSpin;
    public int Priority;
    public HKTriggerEventDefine.MonsterQunCondition Condition;
    public List<string> ConditionParams = new List<string>();
    /// <summary>
    /// -1 is the default when no event index has been set.
    /// </summary>
    public int EventIndex = -1;
    public HKTriggerEventDefine.TriggerTypes EventType;
    public List<string> EventParams = new List<string>();
}

[System.Serializable]
public class MonsterTriggerConfig
{
    public int ID;
    public string Name;
    public HKTriggerEventDefine.MonsterAiCondition Condition;
    public List<string> ConditionParams = new List<string>();
    public int EventIndex = -1;
    public HKTriggerEventDefine.TriggerTypes EventType;
    public List<string> EventParams = new List<string>();
}

[System.Serializable]
public class TrapTriggerConfig
{
    public HKTriggerEventDefine.TriggerTypes TriggerType;
    public int TriggerIndex=-1;

    public List<string> EventParams = new List<string>();

    public float DelayTime;
}

public class TriggerItem
{
    public TriggerConfigBase Trigger;
    public int hasTimes;
    public System.DateTime LastTime;

    public NewTriggerBase _Con;
    public NewTriggerBase _Eve;
    public TriggerItem(TriggerConfigBase _trigger)
    {
        Trigger = _trigger;

        _Con = NewTriggerManage.GetConditionInstance(Trigger.Condition);
        _Eve=NewTriggerManage.GetEventInstance(Trigger.EventType, Trigger.EventIndex);

        // Either lookup can return null; a null instance gets no parameters and stays null on the
        // item.
        if (_Con != null)
        {
            _Con.Params = Trigger.ConditionParams;
        }

        if (_Eve != null)
        {
            _Eve.Params = Trigger.EventParams;
        }
    }
}

[System.Serializable]
public class TimeTirgger
{
    public int ID;
    public string Name;
    public double SpacingTime;
    public List<string > Params=new List<string>();
    public HKTriggerEventDefine.TriggerTypes Type;
    public int TriggerIndex;
}
