/*
 * Records which server-opening activities are switched on. SetData copies the incoming map, so
 * later changes to the caller's dictionary do not affect it. IsOpen needs an entry that exists and
 * is true.
 */
using System.Collections.Generic;

/// <summary>
/// 开服活动的开启情况(服务器发来)
/// </summary>
public class HKOpenServiceActivityDataManager : HKSingletonMonoBehaviour<HKOpenServiceActivityDataManager>
{
    private Dictionary<HKOpenServiceActivityDefine.type, bool> openDic = new Dictionary<HKOpenServiceActivityDefine.type, bool>();

    /// <summary>
    /// 用服务器发来的开启情况替换全部记录
    /// </summary>
    public void SetData(Dictionary<HKOpenServiceActivityDefine.type, bool> _dic)
    {
        // A null argument makes the constructor throw, and the previous record is then left in
        // place.
        openDic = new Dictionary<HKOpenServiceActivityDefine.type, bool>(_dic);
    }

    /// <summary>
    /// 服务器没发来的活动算未开启
    /// </summary>
    public bool IsOpen(HKOpenServiceActivityDefine.type _type)
    {
        bool isOpen;
        return openDic.TryGetValue(_type, out isOpen) && isOpen;
    }
}
