/*
 * One time_fam_rank_reward row. Its manager reads rows only by id, never through min_rank or
 * max_rank.
 */
using System;
using XLua;

[Serializable]
public class table_time_fam_rank_reward : HKDataModelInterface
{
    public int id;
    public int min_rank;
    public int max_rank;
    public string add_goods;
    /// <summary>
    /// Always returns false.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        bool result = false;

        return result;
    }
}
