/*
 * Reads the stage table for the bathing activity, holds the activity's runtime flags and sends the
 * hero to one of a few fixed spots. The stage window looks records up by stage id. Each record's
 * span is next_region minus time_region, and the last record's next_region is the whole duration.
 * A missing record makes every lookup return 0, which callers read as having no value.
 */
using System;
using System.Collections.Generic;
using CatLib;
using GameCoreLib;
using UnityEngine;

/// <summary>
/// 沐浴神光数据.
/// </summary>
public class HKBathHolyLightDataManager : HKSingletonMonoBehaviour<HKBathHolyLightDataManager>
{
    /// <summary>
    /// Filled on the first call to Go2BathHolyPos and reused after that.
    /// </summary>
    private List<Vector3> posList = new List<Vector3>();

    private System.Random random = new System.Random();

    #region Public Property
    public bool HasBathHolyLightActivityOpen
    {
        get { return hasBathHolyLightActivityOpen; }
        set { hasBathHolyLightActivityOpen = value; }
    }

    public bool HasFinished
    {
        get { return hasFinished; }
        set { hasFinished = value; }
    }

    public int CurrLastTime
    {
        get { return currLastTime; }
        set { currLastTime = value; }
    }

    public float ReceivedTime
    {
        get { return receivedTime; }
        set { receivedTime = value; }
    }
    #endregion

    #region Private Property
    private bool hasBathHolyLightActivityOpen;

    private bool hasFinished;

    private int currLastTime;
    
    private float receivedTime;
    #endregion


    public int GetBathHolyDataCount()
    {
        return DataBaseManager<HKActivitySgmyManager, table_activity_sgmy>
            .GetInstance()
            .activitySgmyData
            .Count;
    }

    public float GetBathHolyBaojiValueById(int _id)
    {
        var data = DataBaseManager<HKActivitySgmyManager, table_activity_sgmy>.GetInstance().GetActivitySgmyDataById(_id);
        if (null != data)
        {
            return data.baoji;
        }

        return 0;
    }

    public float GetDetalTimeById(int _id)
    {
        var data = DataBaseManager<HKActivitySgmyManager, table_activity_sgmy>.GetInstance().GetActivitySgmyDataById(_id);
        if (null != data)
        {
            // Example: time_region 30 and next_region 60 give a span of 30.
            return (data.next_region - data.time_region);
        }

        return 0;
    }

    /// <summary>
    /// Looks up the record whose id equals the record count, so ids are taken to run from 1 to
    /// count; with 5 records it reads record 5.
    /// </summary>
    public float GetMaxTime()
    {
        int count = GetBathHolyDataCount();
        var data = DataBaseManager<HKActivitySgmyManager, table_activity_sgmy>.GetInstance()
            .GetActivitySgmyDataById(count);
        if (null != data)
        {
            return data.next_region;
        }

        return 0;
    }


    public void Go2BathHolyPos()
    {
        // The fixed spots are added only once, so repeated calls keep the list at three entries.
        if (posList.Count == 0)
        {
            posList.Add(new Vector3(1089, 0.7999998f, 1077));
            posList.Add(new Vector3(1078, 0.7999998f, 1076));
            posList.Add(new Vector3(1083, 0.7999998f, 1081));
        }

        // Next(Count) gives an index from 0 to Count - 1 with equal odds.
        int index = random.Next(posList.Count);
        Vector3 targetPos = posList[index];
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.NavToTargetPosition(targetPos, 8.0f);
    }
}
