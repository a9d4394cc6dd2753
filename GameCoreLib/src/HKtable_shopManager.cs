/*
 * Loads shop rows into Datas keyed by id, then answers lookups by id, lists rows by type, and maps
 * between a row's id and its item_id. LoadTableData must run first, because every query reads only
 * Datas.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
#region HotfixDataManager
//===this file auto gen from csv file , don not change it==

[DataManagerAttribute("shop", null)]
public class HKtable_shopManager : DataBaseManager<HKtable_shopManager, table_shop>
{
    #region Auto variable
    public Dictionary<int, table_shop> Datas = new Dictionary<int, table_shop>();
    #endregion
    
    public override void LoadTableData(string _tableName ,string _typeFullName)
    {
        base.LoadTableData(_tableName , _typeFullName);
        
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_shop data = rawDatas[i];
            
            if (data == null)
            {
                continue;
            }
            
            // A repeated id keeps only its first row, so each key maps to a row with that same id.
            if (!Datas.ContainsKey(data.id))
            {
                Datas.Add(data.id, data);
            }
        }
    } 
    
    public table_shop GetDataInfo( int _id ) 
    {
        return Datas.GetValue(_id);
    }

    public List<table_shop> GetShopList(int _type = 1)
    {
        // Returns an empty list, not null, when no row has the type.
        return Datas.Where(p => p.Value.type == _type).Select(p => p.Value).ToList();
    }

    public int GetItemIDByShopID(int _id, int _type = 1)
    {
        int id = 0;
        // Matches rows whose item_id equals _id and returns the id of whichever match the
        // dictionary enumerates first. If nothing matches, it returns 0 and logs an error.
        List<int> temp = Datas.Where(p => p.Value.type == _type && p.Value.item_id == _id).Select(p => p.Value.id).ToList();

        if (temp.Count > 0)
            id = temp[0];
        else
        {
            HKDebug.Error(string.Format("在商品表中未查找到此神兵，物品id{0}" , _id), "HKDEBUG");
        }

        return id; 
    }

    public int GetShopIDByModelID(int _id, int _type = 1)
    {
        int id = 0;
        // Matches on the row id itself, so at most one row qualifies, and returns its item_id. It
        // returns 0 and logs an error when no row of that type has the id.
        List<int> temp = Datas.Where(p => p.Value.type == _type && p.Value.id == _id).Select(p => p.Value.item_id).ToList();

        if (temp.Count > 0)
            id = temp[0];
        else
        {
            HKDebug.Error(string.Format("在商品表中未查找到此神兵，物品id{0}" , _id), "HKDEBUG");
        }

        return id; 
    }
}
#endregion
