using System.Collections.Generic;

/// <summary>
/// 超级特权表的管理: rows by id. The rows are shared with HKSuperTequanDataManager, which keeps
/// the player's privilege state on them.
/// </summary>
[DataManager("super_rights")]
public class HKSuperRightsManager : DataBaseManager<HKSuperRightsManager, table_super_rights>
{
    public Dictionary<int, table_super_rights> superRightsData = new Dictionary<int, table_super_rights>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        superRightsData.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_super_rights item = rawDatas[i];
            // A duplicate id keeps the first row.
            if (item != null && !superRightsData.ContainsKey(item.id))
            {
                superRightsData.Add(item.id, item);
            }
        }
    }

    /// <summary>
    /// Null when the id is not in the table.
    /// </summary>
    public table_super_rights GetSuperRightsById(int _id)
    {
        table_super_rights data = null;
        superRightsData.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// The fashion items of the 钻石 (Zuanshi) tier, a new list on each call; empty when the tier or
    /// its items are missing. Unknown item ids are skipped.
    /// </summary>
    public List<table_item_model> GetZuanshiFashionData()
    {
        List<table_item_model> result = new List<table_item_model>();
        int zuanshiId = HKSingletonMonoBehaviour<HKSuperTequanDataManager>.GetInstance().TequanIdZuanshi;
        table_super_rights data = GetSuperRightsById(zuanshiId);
        if (data == null || string.IsNullOrEmpty(data.fashion_items))
        {
            return result;
        }
        string[] ids = data.fashion_items.Split('|');
        for (int i = 0; i < ids.Length; i++)
        {
            int itemId;
            if (!int.TryParse(ids[i], out itemId))
            {
                continue;
            }
            table_item_model item = DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataById(itemId);
            if (item != null)
            {
                result.Add(item);
            }
        }
        return result;
    }
}
