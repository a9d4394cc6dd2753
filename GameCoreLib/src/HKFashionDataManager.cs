using System.Collections.Generic;

/// <summary>
/// 时装表: fashion pieces by id, by the chip that composes them, and by suit and occupation.
/// </summary>
[DataManager("fashion")]
public class HKFashionDataManager : DataBaseManager<HKFashionDataManager, table_fashion>
{
    private readonly Dictionary<int, table_fashion> fashionDatas = new Dictionary<int, table_fashion>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        fashionDatas.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            // A duplicate id keeps the first row.
            if (!fashionDatas.ContainsKey(rawDatas[i].id))
            {
                fashionDatas.Add(rawDatas[i].id, rawDatas[i]);
            }
        }
    }

    /// <summary>
    /// Null when the id is not in the table.
    /// </summary>
    public table_fashion GetFashionById(int _id)
    {
        table_fashion data;
        fashionDatas.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// The item model of the fashion that the chip composes; -1 when no fashion uses the chip.
    /// </summary>
    public int GetFashionModelIdByChipId(int _chipItemId)
    {
        table_fashion data = rawDatas.Find(l => l.chip_item_id == _chipItemId);
        return data != null ? data.item_model_id : -1;
    }

    /// <summary>
    /// The pieces of a suit that an occupation wears, by slot; null when there are none.
    /// </summary>
    public Dictionary<HKItemDefine.装备部位, table_fashion> GetFashionBySuitId(int _suitId, int _occupation)
    {
        Dictionary<HKItemDefine.装备部位, table_fashion> dic = null;
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_fashion data = rawDatas[i];
            if (data.suit_id != _suitId || data.occupation != _occupation)
            {
                continue;
            }
            if (dic == null)
            {
                dic = new Dictionary<HKItemDefine.装备部位, table_fashion>();
            }
            // A second piece on the same slot keeps the first.
            HKItemDefine.装备部位 pos = (HKItemDefine.装备部位)data.equip_position;
            if (!dic.ContainsKey(pos))
            {
                dic.Add(pos, data);
            }
        }
        return dic;
    }
}
