using UnityEngine;

/// <summary>
/// VIP窗口里一个分页的基类
/// </summary>
public class HKUIVIPBase : MonoBehaviour
{
    /// <summary>
    /// 这个分页在窗口页签里的序号
    /// </summary>
    protected int index;

    /// <summary>
    /// 页签被选中时调用:记下序号并刷新数据
    /// </summary>
    public virtual void SetIndex(int _index)
    {
        index = _index;
        SetData();
    }

    /// <summary>
    /// 刷新分页的数据
    /// </summary>
    public virtual void SetData()
    {
    }

    /// <summary>
    /// 选中的VIP等级变了
    /// </summary>
    public virtual void ShowSelectedVipLevel(int _vipLevel)
    {
    }

    /// <summary>
    /// 购买或领取返回后刷新
    /// </summary>
    public virtual void RefershForBack()
    {
    }
}
