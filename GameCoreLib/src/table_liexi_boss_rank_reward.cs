/*
 * One row of the liexi boss rank reward table. Its manager groups rows by liexi_boss_config_id and
 * treats rank below 1 with non-empty rewards as a separate entry.
 */
using System;

[Serializable]
public class table_liexi_boss_rank_reward : HKDataModelInterface
{
    public int liexi_boss_config_id;
    public int rank;
    public string rewards;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
