/*
 * Loads gift-item rows and indexes them by a number built from round, day within round and gift
 * id, so one row can be fetched from those three values. The key spaces stay apart only while
 * gift_id is below 100 and round_day below 10.
 */
using System.Collections.Generic;

[DataManager("recharge_shop_gift_items")]
public class HKRechargeShopGiftItemsManager : DataBaseManager<HKRechargeShopGiftItemsManager, table_recharge_shop_gift_items>
{
    private readonly Dictionary<int, table_recharge_shop_gift_items> Datas = new Dictionary<int, table_recharge_shop_gift_items>();
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var data = rawDatas[i];
            // DataId stays 0 until GetDataId runs, so it must be computed before it is used as the
            // key. When two rows share an id, only the first one is kept.
            data.GetDataId();
            if (!Datas.ContainsKey(data.DataId))
            {
                Datas.Add(data.DataId, data);
            }
        }
    }

    public table_recharge_shop_gift_items GetRechargeDataById(int round,int round_day, int gift_id)
    {
        // This uses the same formula as the row's GetDataId. For example, round 2, day 3 and gift
        // 5 give 2000 + 300 + 5 = 2305.
        var _id = 1000 * round + 100 * round_day + gift_id;
        if (Datas.TryGetValue(_id, out var _data))
        {
            return _data;
        }
        return null;
    }

}
