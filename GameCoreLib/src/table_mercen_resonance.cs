using System;

/// <summary>
/// 佣兵共鸣表:id为共鸣等级
/// </summary>
[Serializable]
public class table_mercen_resonance : HKDataModelInterface
{
    public int id;
    /// <summary>
    /// 升到下一级要的共鸣经验
    /// </summary>
    public int next_level_exp;
    /// <summary>
    /// 共鸣加成的属性百分比
    /// </summary>
    public float resonance_percent;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
