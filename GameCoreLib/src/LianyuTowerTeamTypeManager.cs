/*
 * Table access for lianyu tower team type rows.
 */
using System.Collections.Generic;

/// <summary>
/// 炼狱魔塔组队的团类型
/// </summary>
[DataManager("lianyu_tower_team_type")]
public class LianyuTowerTeamTypeManager : DataBaseManager<LianyuTowerTeamTypeManager, table_lianyu_tower_team_type>
{
    /// <summary>
    /// 全部团类型，按表中顺序
    /// </summary>
    public List<table_lianyu_tower_team_type> GetAllData()
    {
        // This returns a copy, so callers can change the list without touching rawDatas.
        return new List<table_lianyu_tower_team_type>(rawDatas);
    }

    /// <summary>
    /// 按团类型id取，没有返回null
    /// </summary>
    public table_lianyu_tower_team_type GetDataByFloorNum(int _towerTeamType)
    {
        // This matches on tower_team_type, not on a floor number, and the first matching row wins.
        return rawDatas.Find(l => l.tower_team_type == _towerTeamType);
    }
}
