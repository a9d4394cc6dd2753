/*
 * One tianti_reward_daily row. rank_min and rank_max form an inclusive band that the manager
 * matches ranks against.
 */
using System;
using XLua;

[Serializable]
public class table_tianti_reward_daily : HKDataModelInterface
{
    public int id;
    public int rank_min;
    public int rank_max;
    public int reward_diamond;
    public int reward_honor;
    public int reward_item_id;
    public int reward_item_num;
    /// <summary>
    /// Whatever arguments it gets, this returns false.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        bool result = false;

        return result;
    }
}
