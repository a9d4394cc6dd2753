/*
 * One tianti_reward_count row. The manager keys these rows by vs_count, so that column must be
 * unique.
 */
using System;
using XLua;

[Serializable]
public class table_tianti_reward_count : HKDataModelInterface
{
    public int id;
    public int vs_count;
    public int reward_honor;
    public int reward_item_id;
    public int reward_item_num;
    /// <summary>
    /// Returns false for any field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        bool result = false;

        return result;
    }
}
