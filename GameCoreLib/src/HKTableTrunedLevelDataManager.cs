using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 变身等级表的管理: rows indexed by id, keeping the first row per id.
/// </summary>
[DataManager("turned_level")]
public class HKTableTrunedLevelDataManager : DataBaseManager<HKTableTrunedLevelDataManager, table_turned_level>
{
    public Dictionary<int, table_turned_level> turnedDatas = new Dictionary<int, table_turned_level>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_turned_level rawData = rawDatas[i];
            if (!turnedDatas.ContainsKey(rawData.id))
            {
                turnedDatas.Add(rawData.id, rawData);
            }
        }
    }

    /// <summary>
    /// Null when the id is not in the table.
    /// </summary>
    public table_turned_level GetADataById(int _id)
    {
        table_turned_level data = null;
        turnedDatas.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// 当前变身所有的加成数据: every level row of the form type that carries a stage bonus
    /// (stage_pro), in id order. The caller marks the rows up to _currId as reached.
    /// </summary>
    public List<table_turned_level> GetAllAddData(int _currId, int _turnedType)
    {
        return turnedDatas.Values
            .Where(d => d.turned_type == _turnedType && !string.IsNullOrEmpty(d.stage_pro))
            .OrderBy(d => d.id)
            .ToList();
    }
}
