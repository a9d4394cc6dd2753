using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The live state of the timed activities, as the server reports it: one HKActivityBaseData per
/// activity id (state and countdowns), kept here and ticked down each second.
/// </summary>
public class HKActivityNetDataManager : HKSingletonMonoBehaviour<HKActivityNetDataManager>
{
    private readonly Dictionary<int, HKActivityBaseData> activityDic = new Dictionary<int, HKActivityBaseData>();
    private float tickTime;

    /// <summary>
    /// Stores (or replaces) an activity's record, as handed over by the server's reply.
    /// </summary>
    public void SetData(HKActivityBaseData _data)
    {
        if (_data == null) return;
        activityDic[_data.m_ActivityId] = _data;
    }

    public void ClearData()
    {
        activityDic.Clear();
    }

    /// <summary>
    /// The record of an activity; with _create a missing one is added in state None, otherwise
    /// null is returned for it.
    /// </summary>
    public HKActivityBaseData GetDataById(int _activityId, bool _create = false)
    {
        HKActivityBaseData data;
        if (!activityDic.TryGetValue(_activityId, out data) && _create)
        {
            data = new HKActivityBaseData { m_ActivityId = _activityId };
            activityDic[_activityId] = data;
        }
        return data;
    }

    /// <summary>True while the activity's record is in the Start state.</summary>
    public bool ActivityIsOpen(int _activityId)
    {
        HKActivityBaseData data = GetDataById(_activityId);
        return data != null && data.IsOpen();
    }

    /// <summary>
    /// The activity table row of a module, only when the server has reported that activity;
    /// null otherwise (the activity is not in its time).
    /// </summary>
    public table_activity ActivityByModelId(int _moduleId)
    {
        table_activity table = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityByModelId(_moduleId);
        if (table == null || !activityDic.ContainsKey(table.id)) return null;
        return table;
    }

    /// <summary>
    /// The activity the main menu shows: the first running one (lowest id), else the one that
    /// starts soonest; null when none is running or scheduled.
    /// </summary>
    public HKActivityBaseData GetCurrentActivity()
    {
        HKActivityBaseData open = null;
        HKActivityBaseData next = null;
        foreach (var data in activityDic.Values)
        {
            if (data.IsOpen())
            {
                if (open == null || data.m_ActivityId < open.m_ActivityId) open = data;
            }
            else if (data.m_ActivityState == HKActivityState.调度阶段)
            {
                if (next == null || data.CountDownTime < next.CountDownTime) next = data;
            }
        }
        return open ?? next;
    }

    /// <summary>
    /// Opens an activity's entry window (the material-instance window for that activity).
    /// </summary>
    public void ClickItem(int _activityId)
    {
        table_activity table = DataBaseManager<HKTableActivityDataManager, table_activity>.GetInstance().GetActivityById(_activityId);
        if (table == null)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ActivityNoInTime, HKBroadcastType.BROADCAST_WARNING);
            return;
        }
        GameObject obj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.CommonMaterialInstance, false);
        if (obj == null) return;
        var win = obj.GetComponent<GameCoreLib.HKUICommonMaterialInstanceWindow>();
        if (win != null) win.SetData(_activityId);
    }

    /// <summary>Counts the countdowns down once a second.</summary>
    private void Update()
    {
        tickTime += Time.deltaTime;
        if (tickTime < 1f) return;
        int seconds = (int)tickTime;
        tickTime -= seconds;
        foreach (var data in activityDic.Values)
        {
            if (data.CountDownTime > 0) data.CountDownTime = Mathf.Max(0, data.CountDownTime - seconds);
            if (data.SurplusTime > 0) data.SurplusTime = Mathf.Max(0, data.SurplusTime - seconds);
        }
    }
}
