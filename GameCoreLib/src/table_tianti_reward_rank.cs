/*
 * One tianti_reward_rank row. Its manager matches ranks against the inclusive band from rank_min
 * to rank_max.
 */
using System;
using XLua;

[Serializable]
public class table_tianti_reward_rank : HKDataModelInterface
{
    public int id;
    public int rank_min;
    public int rank_max;
    public int reward_diamond;
    public int reward_honor;
    /// <summary>
    /// Returns false for any input.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        bool result = false;

        return result;
    }
}
