using UnityEngine;

/// <summary>
/// 七日目标窗口里一个视图(目标奖励、限购商店)的基类
/// </summary>
public class HKUISevenDayTargetViewBase : MonoBehaviour
{
    /// <summary>
    /// 当前显示的天(从1起)
    /// </summary>
    protected int currDay;
    /// <summary>
    /// 当前显示的分页，-1为没有分页
    /// </summary>
    protected int currType = -1;

    /// <summary>
    /// 显示某天某分页的数据
    /// </summary>
    public virtual void RefershData(int _day, int _type = -1)
    {
        currDay = _day;
        currType = _type;
    }

    /// <summary>
    /// 窗口关闭时清理
    /// </summary>
    public virtual void Dispose()
    {
    }
}
