/*
 * Reads the mercenary level table: GetNextLevelExp scans the rows in order and returns
 * next_level_exp of the first row whose level matches, or 0 when none does.
 */
using System.Collections.Generic;

[DataManager("mercen_model_upgrade")]
public class HKMercenModelUpgradeManager : DataBaseManager<HKMercenModelUpgradeManager, table_mercen_model_upgrade>
{
    /// <summary>
    /// 当前等级升到下一级要的经验；0表示已到表中的最高级
    /// </summary>
    public int GetNextLevelExp(int _level)
    {
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (rawDatas[i].level == _level)
            {
                return rawDatas[i].next_level_exp;
            }
        }
        return 0;
    }
}
