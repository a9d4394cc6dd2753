using System;

/// <summary>
/// 试炼之地每个难度的每一波怪物
/// </summary>
[Serializable]
public class table_shilian_monster_random : HKDataModelInterface
{
    public int id;
    /// <summary>
    /// 所属的试炼难度(table_shilian_model.id)
    /// </summary>
    public int shilian_model_id;
    /// <summary>
    /// 第几波
    /// </summary>
    public int monster_group;
    /// <summary>
    /// 杀完这一波得到的经验
    /// </summary>
    public int group_exp;
    /// <summary>
    /// 杀完这一波(一个阶段)额外得到的经验，0为这波不是阶段
    /// </summary>
    public int stage_exp;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
