/*
 * Builds an id-keyed index of tanlan config rows once the base loader has filled rawDatas. While
 * indexing, it parses each row's buy_double text into that row's AllBeishu reward list, so callers
 * read parsed entries instead of the raw string.
 */
using System;
using System.Collections.Generic;
using System.Linq;

[DataManager("tanlan_config", null)]
public class HKTanlanConfigManager : DataBaseManager<HKTanlanConfigManager, table_tanlan_config>
{
    private readonly Dictionary<int, table_tanlan_config> models = new Dictionary<int, table_tanlan_config>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        table_tanlan_config _config;

        for (var _i = 0; _i < rawDatas.Count; _i++)
        {
            _config = rawDatas[_i];

            // Only the first row with a given id is parsed and kept; later rows with the same id
            // are skipped without being parsed.
            if (!models.ContainsKey(_config.id))
            {
                GetAllBeishu(_config);
                models.Add(_config.id, _config);
            }
        }
    }

    public table_tanlan_config GetDataById(int _id)
    {
        table_tanlan_config _config;
        if (models.TryGetValue(_id, out _config))
        {
            return _config;
        }

        return null;
    }

    public void GetAllBeishu(table_tanlan_config data)
    {
        if (data != null)
        {
            // Clearing first stops a repeated parse of the same row from appending its entries
            // twice.
            data.AllBeishu.Clear();
            var _values = data.buy_double;
            string[] _splitDatas = _values.Split('&');
            if (_splitDatas.Length > 0)
            {
                for (int i = 0; i < _splitDatas.Length; i++)
                {
                    string[] _temp = _splitDatas[i].Split('#');
                    // Pairs are split on '&' and each is written id#count, so "1#2&3#4" yields
                    // RewardItem(1,2) and RewardItem(3,4). A piece without exactly one '#', such
                    // as "5", is skipped, while non-numeric parts make Convert.ToInt32 throw.
                    if (_temp.Length == 2)
                    {
                        int _itemId = (Convert.ToInt32(_temp[0]));
                        int _itemCount = (Convert.ToInt32(_temp[1]));

                        data.AllBeishu.Add(new RewardItem(_itemId, _itemCount));
                    }
                }
            }
        }
    }

    public List<table_tanlan_config> GetDataAll()
    {
        return models.Values.ToList();
    }
}
