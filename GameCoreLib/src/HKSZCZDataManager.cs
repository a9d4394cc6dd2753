using System.Collections.Generic;

/// <summary>
/// 数值成长系统数据: the player's state (step, luck, infusion counts, power) in each growth
/// system, as the server sent it.
/// </summary>
public class HKSZCZDataManager : HKSingletonMonoBehaviour<HKSZCZDataManager>
{
    private readonly Dictionary<HKCustomDefine.数值成长系统, SZCZ_Vo> datas = new Dictionary<HKCustomDefine.数值成长系统, SZCZ_Vo>();

    /// <summary>
    /// Keeps the state of one system, replacing the one kept before.
    /// </summary>
    public void SetData(SZCZ_Vo _vo)
    {
        if (null == _vo)
        {
            return;
        }
        datas[_vo.type] = _vo;
    }

    /// <summary>
    /// Null when the server has sent nothing for the system.
    /// </summary>
    public SZCZ_Vo GetDataByType(HKCustomDefine.数值成长系统 _type)
    {
        SZCZ_Vo vo;
        datas.TryGetValue(_type, out vo);
        return vo;
    }
}
