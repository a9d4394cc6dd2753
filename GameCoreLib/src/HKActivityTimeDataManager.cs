/*
 * Keeps activity time text for display: SetActivityTimeString stores, only for the table row whose
 * id is 10001, the part of its time_region inside the last '[' … ']' pair, and
 * BathHolyLightActivityTime hands that stored text back.
 */
using System;

/// <summary>
/// 任何可变的通用数据管理类
/// </summary>
public class HKActivityTimeDataManager : HKSingletonMonoBehaviour<HKActivityTimeDataManager>
{
    /// <summary>
    /// 圣光活动持续时间
    /// </summary>
    private string bathHolyLightActivityTime;

    /// <summary>
    /// 圣光活动时长
    /// </summary>
    public string BathHolyLightActivityTime
    {
        get
        {
            return bathHolyLightActivityTime;
        }
    }

    public int BathHolyType = 2;        //洗浴森林类活动显示类型   0:洗浴   1：圣光   2：都开启

    public void SetActivityTimeString(table_activity _model)
    {
        if (_model.id == 10001)
        {
            bathHolyLightActivityTime = GetLastTimePartStr(_model.time_region);
        }
    }

    /// <summary>
    /// 获取当前活动服务器端停止时间点
    /// </summary>
    /// <returns>活动服务器端停止时间点.</returns>
    /// <param name="_startTime">Start time.</param>
    private string GetLastTimePartStr(string _startTime)
    {
        string endTime = string.Empty;
        if (!(string.IsNullOrEmpty(_startTime)))
        {
            // Example: "a[b]c[d]" splits into "a", "b]c" and "d]"; the last piece "d]" cut at ']'
            // gives "d". A string with no '[' keeps everything before its first ']'.
            string[] timeDatas = _startTime.Split('[');
            string data1 = timeDatas[timeDatas.Length - 1];
            endTime = data1.Split(']')[0];
        }
        return endTime;
    }
}
