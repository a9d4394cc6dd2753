/// <summary>
/// 聚灵套装信息: one equipment collection set, reached when all eight body slots hold items of
/// its level and at least its quality; state 0 is not yet activated.
/// </summary>
public class HKGatherEquipVo
{
    public int id;
    public string name;
    public string desc;
    /// <summary>
    /// 套装奖励属性
    /// </summary>
    public int hp;
    public int atk;
    public int def;
    /// <summary>
    /// 需要的装备等级 (grade_limit) and 品质
    /// </summary>
    public int level;
    public int quality;
    /// <summary>
    /// 0 未激活
    /// </summary>
    public int state;
}
