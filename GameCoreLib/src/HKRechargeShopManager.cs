/*
 * Loads recharge shop rows, indexes each new id and groups every row by goods_type. During
 * loading, type 1 rows are also appended to the list on the HKMonthCardDataManager instance, so
 * that list fills as a side effect of loading. The type-filtered getters scan the id index.
 * GetListByTypeId reads the grouped lists and keeps only rows whose channel_id equals
 * HKDailyGiftDefine.channel_id.
 */
using System;
using System.Collections.Generic;

[DataManager("recharge_shop")]
public class HKRechargeShopManager : DataBaseManager<HKRechargeShopManager, table_recharge_shop>
{
    private readonly Dictionary<int, table_recharge_shop> Datas = new Dictionary<int, table_recharge_shop>();

    /// <summary>
    /// Rows are grouped by goods_type cast to int. Unlike Datas, this keeps every row, including
    /// rows with repeated ids.
    /// </summary>
    readonly Dictionary<int, List<table_recharge_shop>> dic = new Dictionary<int, List<table_recharge_shop>>();  
    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // Only the grouping is rebuilt here. Datas is not cleared, so it keeps the first row
        // stored for each id.
        dic.Clear();
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var data = rawDatas[i];
            if (!Datas.ContainsKey(data.id))
            {
                Datas.Add(data.id, data);
                // This runs only for an id not yet in Datas, so a repeated-id row is not added to
                // the month-card list again.
                CacheMonthCardData(data);
            }
            if (!dic.ContainsKey((int)data.goods_type))
            {
                dic.Add((int)data.goods_type, new List<table_recharge_shop>());
            }
            dic[(int)data.goods_type].Add(data);
        }
    }

    /// <summary>
    /// 微笑月卡type为0
    /// </summary>
    public List<table_recharge_shop> GetAllData()
    {
        List<table_recharge_shop> _dataList = new List<table_recharge_shop>();
        // The Count check only skips the loop. An empty table still gives an empty list, not null.
        if (Datas.Count > 0)
        {
            foreach (var _item in Datas.Values)
            {

                if (_item.goods_type == 0)
                {
                    _dataList.Add(_item);
                }
            }
        }
        return _dataList;
    }

    /// <summary>
    /// 返回所有三倍微笑月卡
    /// </summary>
    public List<table_recharge_shop> GetAllThreeData()
    {
        List<table_recharge_shop> _dataList = new List<table_recharge_shop>();
        if (Datas.Count > 0)
        {
            foreach (var _item in Datas.Values)
            {

                // Among type 0 rows, a nonzero get_extra_diamond_first selects the rows this
                // getter returns.
                if (_item.goods_type == 0 && _item.get_extra_diamond_first != 0)
                {
                    _dataList.Add(_item);
                }
            }
        }
        return _dataList;
    }

    /// <summary>
    /// 至尊月卡(特权月卡)type为1
    /// </summary>
    public table_recharge_shop GetMoonCardData()
    {
        table_recharge_shop _data = null;
        if (Datas.Count > 0)
        {
            foreach (var _item in Datas.Values)
            {
                // This returns the first type 1 row in dictionary enumeration order, or null if
                // there is none.
                if (_item.goods_type == 1)
                {
                    _data = _item;
                    break;
                }
            }
        }
        return _data;
    }

    public table_recharge_shop GetRechargeDataById(int _id)
    {
        if (Datas.TryGetValue(_id, out var _data))
        {
            return _data;
        }
        return null;
    }

    private void CacheMonthCardData(table_recharge_shop _data)
    {
        if (_data.goods_type == 1)
        {
            // This appends to the other manager's shared list, and nothing in this class clears
            // it.
            HKSingletonMonoBehaviour<HKMonthCardDataManager>.GetInstance().MonthCardList.Add(_data);
        }
    }

    public List<table_recharge_shop> GetListByTypeId(int _typeId)
    {
        List<table_recharge_shop> _dataList = new List<table_recharge_shop>();
        if (dic.ContainsKey(_typeId))
        {
            List<table_recharge_shop> list = dic[_typeId];
            for (int i = 0; i < list.Count; i++)
            {
                table_recharge_shop _data = list[i];
                // The instance Equals call throws if a row's channel_id is null.
                if (_data.channel_id.Equals(HKDailyGiftDefine.channel_id))
                {
                    _dataList.Add(_data);
                }
            }
            // A known type with no channel match gives an empty list, while an unknown type gives
            // null. Callers must handle both.
            return _dataList;
        }
        return null;
    }

}
