using System;
using System.Collections.Generic;

/// <summary>
/// 圣物管理: the activated holy relics keyed by holy id, as the 1046xx replies fill them; each
/// reply refreshes the holy window.
/// </summary>
public class HKHolyManager : HKSingletonInst<HKHolyManager>
{
    /// <summary>
    /// 已激活的圣物
    /// </summary>
    public Dictionary<int, HKHolyInfo> HasJiHuoholy = new Dictionary<int, HKHolyInfo>();

    /// <summary>
    /// 当前开服天数
    /// </summary>
    public int nowKaifuDay;

    /// <summary>
    /// The clock value in milliseconds and when it was taken.
    /// </summary>
    public long CountDown;
    public DateTime dateTime = DateTime.Now;

    /// <summary>
    /// Stores the relic's data, replacing what was kept for the same id.
    /// </summary>
    public void UpdataInfo(HKHolyInfo _info)
    {
        HasJiHuoholy[_info.holyID] = _info;
    }

    //激活返回
    public void JihuoBack(byte _holyId)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.HolyWindow);
    }

    //升级返回
    public void ShengjiBack(byte _holyId)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.HolyWindow);
    }

    //升层返回
    public void ShengCengBack(byte _holyId)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.HolyWindow);
    }

    /// <summary>
    /// The clock now, in milliseconds: CountDown plus the time gone since it was taken.
    /// </summary>
    public long GetCountDown()
    {
        return CountDown + (long)(DateTime.Now - dateTime).TotalMilliseconds;
    }
}
