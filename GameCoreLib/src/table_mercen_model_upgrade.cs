/*
 * One mercenary level with next_level_exp for the next one; CompatibleLocalFiled always returns
 * false.
 */
using System;

/// <summary>
/// 佣兵升级表:每一级升到下一级要的经验
/// </summary>
[Serializable]
public class table_mercen_model_upgrade : HKDataModelInterface
{
    public int level;
    public int next_level_exp;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
