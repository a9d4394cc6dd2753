using UnityEngine;

/// <summary>
/// 排行榜窗口里一个子视图的基类
/// </summary>
public class HKUIRankingSubBase : MonoBehaviour
{
    /// <summary>
    /// 排行榜窗口当前显示的排行类型
    /// </summary>
    public HKRankingListDefine.Type parentWinCurrRankType = HKRankingListDefine.Type.None;

    /// <summary>
    /// 刷新视图
    /// </summary>
    public virtual void RefershData()
    {
    }
}
