/*
 * Loads weapon_3d_show rows into Datas keyed by shop_id, because the row has no id column, and
 * looks up a row by that shop id. LoadTableData must run before GetDataInfo.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
#region HotfixDataManager
//===this file auto gen from csv file , don not change it==

[DataManagerAttribute("weapon_3d_show", null)]
public class HKtable_weapon_3d_show : DataBaseManager<HKtable_weapon_3d_show, table_weapon_3d_show>
{
    #region Auto variable
    public Dictionary<int, table_weapon_3d_show> Datas = new Dictionary<int, table_weapon_3d_show>();
    #endregion
    
    public override void LoadTableData(string _tableName ,string _typeFullName)
    {
        base.LoadTableData(_tableName , _typeFullName);
        
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_weapon_3d_show data = rawDatas[i];
            
            if (data == null)
            {
                continue;
            }
            
            // A repeated shop_id keeps only its first row.
            if (!Datas.ContainsKey(data.shop_id))
            {
                Datas.Add(data.shop_id, data);
            }
        }
    } 
    
    public table_weapon_3d_show GetDataInfo( int _id ) 
    {
        // _id is a shop id, matching the key used in LoadTableData.
        return Datas.GetValue(_id);
    }
}
#endregion
