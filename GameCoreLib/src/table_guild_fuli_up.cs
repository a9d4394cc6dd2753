/*
 * One row of the guild welfare upgrade table, keyed by id; CompatibleLocalFiled always returns
 * false.
 */
using System;

/// <summary>
/// 公会福利升级表:id为福利等级
/// </summary>
[Serializable]
public class table_guild_fuli_up : HKDataModelInterface
{
    public int id;
    /// <summary>
    /// 升到下一级要的经验
    /// </summary>
    public int next_level_exp;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
