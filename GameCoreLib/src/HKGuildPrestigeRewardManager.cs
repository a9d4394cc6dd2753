/*
 * Keys guild_prestige_reward rows by id once the base loader fills rawDatas. It answers id lookups
 * and picks rows by their prestige_num thresholds, such as the next threshold above a given
 * prestige or the highest one.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;

[Hotfix]
[DataManager("guild_prestige_reward")]
public class HKGuildPrestigeRewardManager : DataBaseManager<HKGuildPrestigeRewardManager, table_guild_prestige_reward> {
    public readonly Dictionary<int, table_guild_prestige_reward> data = new Dictionary<int, table_guild_prestige_reward>();

    public override void LoadTableData(string _tableName, string _typeFullName) {
        base.LoadTableData(_tableName, _typeFullName);

        for (var i = 0; i < rawDatas.Count; i++) {
            var temp = rawDatas[i];
            data.Add(temp.id, temp);
            AnalysisData(temp);
        }
    }

    public void AnalysisData(table_guild_prestige_reward _rewardModel) {}

    public table_guild_prestige_reward GetData(int _id) {
        table_guild_prestige_reward temp = null;
        // TryGetValue leaves temp as null on a miss, so an unknown id gives null.
        data.TryGetValue(_id, out temp);
        return temp;
    }

    /// <summary>
    /// Finds the row with the smallest prestige_num strictly above _prestige. With thresholds 100,
    /// 200 and 300, an input of 200 gives the 300 row. It gives null once no threshold is higher.
    /// </summary>
    public table_guild_prestige_reward GetNextDataByPrestige(int _prestige) {
        table_guild_prestige_reward temp = null;
        foreach (var reward in data.Values) {
            if (reward.prestige_num > _prestige) {
                if (null == temp) {
                    temp = reward;
                } else if (reward.prestige_num < temp.prestige_num) {
                    temp = reward;
                }
            }
        }
        return temp;
    }

    /// <summary>
    /// Finds the row with the largest prestige_num. On a tie the row met first keeps its place, and
    /// an empty table gives null.
    /// </summary>
    public table_guild_prestige_reward GetMaxData() {
        table_guild_prestige_reward temp = null;
        foreach (var reward in data.Values) {
            if (null == temp) {
                temp = reward;
            } else if (reward.prestige_num > temp.prestige_num) {
                temp = reward;
            }
        }
        return temp;
    }

    public List<table_guild_prestige_reward> GetAllData() {
        return data.Values.ToList();
    }
}
