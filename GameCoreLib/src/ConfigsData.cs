/*
 * Plain serializable configuration records (an item id and count, a name and value pair, a monster
 * entry, and a position, rotation and scale held as strings). Every constructor reads its own
 * static XLua DelegateBridge field and, when it is non-null, calls it with the new instance, so
 * the delegate can replace or extend the constructor's own work.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Item
{
    public int id;

    public int num;

    private static XLua.DelegateBridge _c__Hotfix0_ctor;

    private static XLua.DelegateBridge _c__Hotfix1_ctor;

    public Item()
    {
        XLua.DelegateBridge hotfix = _c__Hotfix0_ctor;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp50((object)this);
        }
    }

    public Item(int _id, int _num)
    {
        // Fields are set before the hotfix check, so a registered delegate receives the instance
        // with id and num already assigned, along with the raw arguments.
        this.id = _id;
        this.num = _num;
        XLua.DelegateBridge hotfix = _c__Hotfix1_ctor;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp295((object)this, _id, _num);
        }
    }
}

[Serializable]
public class GuanQiaValue
{
    public string Name = string.Empty;

    public int Value;

    private static XLua.DelegateBridge _c__Hotfix0_ctor;

    public GuanQiaValue()
    {
        XLua.DelegateBridge hotfix = _c__Hotfix0_ctor;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp50((object)this);
        }
    }
}

[Serializable]
public class MonsterConfig
{
    public int ID;

    public string Name;

    public int MonsterID;

    public List<string> BornPotin;

    public string BornRotation;

    public List<MonsterTriggerConfig> Triggers;

    public int PlotID;

    public string PlotName;

    public int Power;

    public bool IsNpc;

    public bool DefaultAi;

    private static XLua.DelegateBridge _c__Hotfix0_ctor;

    public MonsterConfig()
    {
        XLua.DelegateBridge hotfix = _c__Hotfix0_ctor;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp50((object)this);
            // Returning here skips every default below, so with a delegate registered, BornPotin,
            // Triggers and PlotName stay null and PlotID stays 0 unless the delegate sets them.
            return;
        }
        this.BornPotin = new List<string>();
        // The rotation is stored as the string form of the identity quaternion, not as a
        // Quaternion value.
        this.BornRotation = Quaternion.identity.ToString();
        this.Triggers = new List<MonsterTriggerConfig>();
        this.PlotID = -1;
        this.PlotName = string.Empty;
        this.DefaultAi = true;
    }
}

[Serializable]
public class HKDalroDexTransform
{
    /// <summary>
    /// Field initializers run before the constructor body, so these default strings are in place
    /// even when the hotfix delegate runs.
    /// </summary>
    public string Position = "0,0,0";

    public string Rotation = "0,0,0,0";

    public string Scale = "1,1,1";

    private static XLua.DelegateBridge _c__Hotfix0_ctor;

    public HKDalroDexTransform()
    {
        XLua.DelegateBridge hotfix = _c__Hotfix0_ctor;
        if (hotfix != null)
        {
            hotfix.__Gen_Delegate_Imp50((object)this);
        }
    }
}
