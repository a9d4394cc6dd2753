/*
 * Finds star-upgrade cost rows by a linear scan. It returns the first row that matches both grade
 * and current star, so any later duplicate is never reached; when nothing matches it returns null.
 */
using System.Collections.Generic;

[DataManager("mercen_star_upgrade")]
public class HKMercenStarUpgradeManager : DataBaseManager<HKMercenStarUpgradeManager, table_mercen_star_upgrade>
{
    /// <summary>
    /// 按品阶和当前星级取升星消耗，没有返回null
    /// </summary>
    public table_mercen_star_upgrade GetMercenStarUpgradeModel(int _grade, int _star)
    {
        for (int i = 0; i < rawDatas.Count; i++)
        {
            if (rawDatas[i].grade == _grade && rawDatas[i].star == _star)
            {
                return rawDatas[i];
            }
        }
        return null;
    }
}
