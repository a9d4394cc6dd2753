/*
 * Loads the server_open_rank table and indexes its rows by id so GetServeOpenRank can look a row
 * up directly.
 */
using System.Collections.Generic;

[DataManager("server_open_rank", null)]
public class HKServerOpenRankManager : DataBaseManager<HKServerOpenRankManager, table_server_open_rank>
{
    public Dictionary<int, table_server_open_rank> OpenRankDic = new Dictionary<int, table_server_open_rank>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        // Runs after the base load fills rawDatas. When ids repeat, the first row is kept and
        // later ones are ignored.
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var _info = rawDatas[i];
            if (!OpenRankDic.ContainsKey(_info.id))
                OpenRankDic.Add(_info.id, _info);
        }
    }

    public table_server_open_rank GetServeOpenRank(int _rankId)
    {
        table_server_open_rank _temp = null;
        // TryGetValue leaves _temp null for an unknown id, so callers must check for null.
        OpenRankDic.TryGetValue(_rankId, out _temp);
        return _temp;
    }
}
