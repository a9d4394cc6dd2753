using System;

/// <summary>
/// 团队充值人数_充值奖励
/// </summary>
[Serializable]
public class table_team_recharge : HKDataModelInterface
{
    //Id
    public int id;
    //天
    public int day;
    //轮
    public int round;
    //人数
    public int num;
    //人物等级
    public int recharge_level;
    //个人充值总额
    public int get_recharge;
    //奖励物品及数量
    public string reward_item;

    /// <summary>
    /// Returns false for every field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
