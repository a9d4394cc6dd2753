/*
 * Wraps one achievement: its table row, server-reported progress, state and formatted completion
 * time. The constructor loads the row by id and derives the target value from it. The owner then
 * fills Progress and calls SetState and SetCompleteTime with server data. The manager compares
 * Progress with FullMaxValue and reads State to decide what to show.
 */
using System;
using XLua;
using UnityEngine;

public class HKAchieveDataItem
{
    private int achieveId = 0;

    //成就表数据
    private table_achieve data = null;

    //当前进度
    private long progress = 0;

    //满进度值
    private int fullMaxValue = 0;

    //完成时间
    private string completeTime;

    //状态
    //0 可领取
    //1 进行中
    //2 已完成
    private AchieveState state = AchieveState.InPorgressing;

    #region 成员变量属性
    public int AchieveId
    {
        get
        {
            return achieveId;
        }
        set
        {
            achieveId = value;
        }
    }

    public table_achieve Data
    {
        get
        {
            return data;
        }
        set
        {
            data = value;
        }
    }

    public long Progress
    {
        get
        {
            return progress;
        }
        set
        {
            progress = value;
        }
    }

    public int FullMaxValue
    {
        get
        {
            return fullMaxValue;
        }
        set
        {
            fullMaxValue = value;
        }
    }

    public AchieveState State
    {
        get
        {
            return state;
        }
    }

    public string CompleteTime
    {
        get
        {
            return completeTime;
        }
    }

    /// <summary>
    /// The numeric values set the comparer's sort order: CanReward (0) comes before InPorgressing
    /// (1), which comes before Complete (2).
    /// </summary>
    public enum AchieveState
    {
        CanReward = 0,
        InPorgressing = 1,
        Complete = 2,
        // The item shows UnComplete as reached-but-unclaimed (glow, button on): taken to be
        // CanReward under an older name (a guess), so it gets the same value.
        UnComplete = CanReward
    }
    #endregion

    /// <summary>
    /// 构造函数
    /// </summary>
    public HKAchieveDataItem(int _id)
    {
        achieveId = _id;
        // The row is looked up by id. When Data ends up null, SetFullMaxValue returns early and
        // FullMaxValue stays 0.
        data =
            DataBaseManager<HKAchieveManager, table_achieve>.GetInstance().GetAchieveDataById(_id);
        SetFullMaxValue();
    }

    /// <summary>
    /// Maps the server code, not the enum value: 0 becomes InPorgressing, 1 becomes CanReward and 2
    /// becomes Complete. Any other code leaves the current state unchanged.
    /// </summary>
    public void SetState(int _state)
    {
        if (_state == 0)
        {
            state = AchieveState.InPorgressing;
        }
        else if (_state == 1)
        {
            state = AchieveState.CanReward;
        }
        else if (_state == 2)
        {
            state = AchieveState.Complete;
        }
    }

    /// <summary>
    /// 完成时间已经格式化
    /// </summary>
    public void SetCompleteTime(long _time)
    {
        // A zero timestamp means there is no completion time and is stored as an empty string.
        // Other values are formatted by CommonTools with "/" as the separator.
        if (_time == 0)
        {
            completeTime = string.Empty;
        }
        else
        {
            completeTime = CommonTools.GetShorDateByJavaTimeWithSplitStr(_time, "/");
        }
    }

    public void SetFullMaxValue()
    {
        if (data == null)
        {
            return;
        }
        // Only the first '#' segment is the target value. For example, "50#3" gives 50.
        string[] valArr = data.condition_value.Split('#');

        if (valArr.Length > 0)
        {
            fullMaxValue = int.Parse(valArr[0]);
        }
        else
        {
            fullMaxValue = 0;
        }
    }
}
