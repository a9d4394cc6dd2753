/*
 * Loads fashion suit rows into a dictionary keyed by suit_id, then serves lookups by id and a list
 * of all suits ordered by show_index.
 */
using System.Collections.Generic;
using System.Linq;

[DataManager("fashion_suit", null)]
public class HKFashionSuitDataManager : DataBaseManager<HKFashionSuitDataManager, table_fashion_suit>
{
    public Dictionary<int, table_fashion_suit> FashionSuitInfoList = new Dictionary<int, table_fashion_suit>();


    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_fashion_suit suit_info = this.rawDatas[i];
            if (suit_info != null)
            {
                // Null rows are skipped; two rows sharing a suit_id make Add throw.
                FashionSuitInfoList.Add(suit_info.suit_id, suit_info);
            }
        }
    }

    /// <summary>
    /// Returns null when the id is absent.
    /// </summary>
    public table_fashion_suit GetSuitModelById(int _suit_id)
    {
        table_fashion_suit sModel = null;

        if(FashionSuitInfoList.TryGetValue(_suit_id, out sModel))
        {
            return sModel;
        }
        return sModel;
    }

    public List<table_fashion_suit> GetAllModel()
    {
        List<table_fashion_suit> allModelList = FashionSuitInfoList.Values.ToList();
        // OrderBy is stable, so suits with equal show_index keep the dictionary's enumeration
        // order.
        allModelList = allModelList.OrderBy(t => t.show_index).ToList();
        return allModelList;
    }
}
