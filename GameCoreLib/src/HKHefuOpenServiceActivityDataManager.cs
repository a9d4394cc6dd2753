/*
 * Keeps the open flags the server sends for each HefuType and answers IsOpen from them.
 */
using System.Collections.Generic;

/// <summary>
/// 合服活动的开启情况(服务器发来)
/// </summary>
public class HKHefuOpenServiceActivityDataManager : HKSingletonMonoBehaviour<HKHefuOpenServiceActivityDataManager>
{
    private Dictionary<HKOpenServiceActivityDefine.HefuType, bool> openDic = new Dictionary<HKOpenServiceActivityDefine.HefuType, bool>();

    /// <summary>
    /// 用服务器发来的开启情况替换全部记录
    /// </summary>
    public void SetData(Dictionary<HKOpenServiceActivityDefine.HefuType, bool> _dic)
    {
        // The dictionary is copied, so later changes to the caller's dictionary leave the stored
        // flags unchanged; a null _dic throws.
        openDic = new Dictionary<HKOpenServiceActivityDefine.HefuType, bool>(_dic);
    }

    /// <summary>
    /// 服务器没发来的活动算未开启
    /// </summary>
    public bool IsOpen(HKOpenServiceActivityDefine.HefuType _type)
    {
        bool isOpen;
        // A type that is missing and a type sent as false both count as closed.
        return openDic.TryGetValue(_type, out isOpen) && isOpen;
    }
}
