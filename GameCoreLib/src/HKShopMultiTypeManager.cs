/*
 * The shop table, with an id index built after the base loader fills rawDatas. Id lookups use that
 * index, while the module and currency queries scan the rows.
 */
using System.Collections.Generic;

/// <summary>
/// 商店表
/// </summary>
[DataManager("shop_multi_type")]
public class HKShopMultiTypeManager : DataBaseManager<HKShopMultiTypeManager, table_shop_multi_type>
{
    private Dictionary<int, table_shop_multi_type> idDic = new Dictionary<int, table_shop_multi_type>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            // With duplicate ids, the later row wins here.
            idDic[rawDatas[i].id] = rawDatas[i];
        }
    }

    /// <summary>
    /// 按商店id取，没有返回null
    /// </summary>
    public table_shop_multi_type GetTableById(int _id)
    {
        table_shop_multi_type data;
        // On a miss, TryGetValue leaves data null.
        idDic.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// 属于这个功能模块的商店，没有返回null
    /// </summary>
    public table_shop_multi_type GetTableByModelOpenId(HKModuleDefine.moduleType _moduleType)
    {
        for (int i = 0; i < rawDatas.Count; i++)
        {
            // Only the first shop of a module is returned, even if several share it.
            if (rawDatas[i].model_open_id == (int)_moduleType)
            {
                return rawDatas[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 各商店用到的货币，不重复，按表中顺序
    /// </summary>
    public List<HKTreaSureDefine.TreaSureType> GetMallUsePropertys()
    {
        var list = new List<HKTreaSureDefine.TreaSureType>();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            // treasure_icon_id is read as a currency type; the Contains check keeps only its first
            // appearance, preserving table order.
            var type = (HKTreaSureDefine.TreaSureType)rawDatas[i].treasure_icon_id;
            if (!list.Contains(type))
            {
                list.Add(type);
            }
        }
        return list;
    }
}
