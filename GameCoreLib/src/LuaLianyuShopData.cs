/*
 * Loads the lianyu_shop table, keyed by shop_id, and at load time parses each row's item_id string
 * into RewardItem entries that also carry an occ value. The filter methods build fresh lists from
 * Datas: CanShowDatas filters by a floor threshold and GetShowDatasByStage filters by stage. Each
 * call copies the dictionary values through GetAllList, so callers can change the returned lists
 * without touching Datas. The row objects themselves are still shared.
 */
using CatLib;
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using XLua;


[Hotfix]

/// <summary>
/// 恋语商店表
/// </summary>
[DataManager("lianyu_shop", null)]
public class HKLianyuShopManager : DataBaseManager<HKLianyuShopManager, table_lianyu_shop>
{
    public Dictionary<int, table_lianyu_shop> Datas = new Dictionary<int, table_lianyu_shop>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);

        //配置解析
        for (int i = 0; i < rawDatas.Count; i++)
        {
            var item = rawDatas[i];
            // A duplicate shop_id keeps the first row, and the later row is neither parsed nor
            // stored.
            if (!Datas.ContainsKey(item.shop_id))
            {
                GetBoxRewardByData(item);
                Datas.Add(item.shop_id, item);
            }
        }
    }

    public void GetBoxRewardByData(table_lianyu_shop data)
    {
        if (data != null)
        {
            data.Items.Clear();
            string boxInfo = data.item_id;
            // Unlike the floor and rank parsers, this one accepts a null or empty item_id and
            // leaves Items empty.
            if (!string.IsNullOrEmpty(boxInfo))
            {
                string[] itemArray = boxInfo.Split('|');
                if (itemArray.Length > 0)
                {
                    for (int j = 0; j < itemArray.Length; j++)
                    {
                        string[] itemTmpArray = itemArray[j].Split('#');
                        // Each entry is occ#itemId#count, so "0#2001#3" gives itemId 2001, num 3
                        // and occ 0. Entries with any other number of parts are skipped.
                        if (itemTmpArray.Length == 3)
                        {
                            int occ = Convert.ToInt32(itemTmpArray[0]);
                            int itemId = Convert.ToInt32(itemTmpArray[1]);
                            int eachNum = Convert.ToInt32(itemTmpArray[2]);
                            RewardItem item = new RewardItem(itemId, eachNum);
                            item.occ = occ;
                            data.Items.Add(item);
                        }
                    }
                }
            }
        }
    }

    public List<table_lianyu_shop> CanShowDatas(int normalMaxFloor)
    {
        List<table_lianyu_shop> datas = new List<table_lianyu_shop>();

        if (Datas.Count > 0)
        {
            List<table_lianyu_shop> list = GetAllList();
            for (int i = 0; i < list.Count; i++)
            {
                table_lianyu_shop data = list[i] as table_lianyu_shop;

                // The comparison is inclusive: a row with floor_show_limit 10 is included when
                // normalMaxFloor is 10 and left out when it is 9.
                if (data.floor_show_limit <= normalMaxFloor)
                {
                    datas.Add(data);
                }
            }
        }
        return datas;
    }

    public List<table_lianyu_shop> GetShowDatasByStage(int stage)
    {
        List<table_lianyu_shop> datas = new List<table_lianyu_shop>();

        if (Datas.Count > 0)
        {
            List<table_lianyu_shop> list = GetAllList();
            for (int i = 0; i < list.Count; i++)
            {
                table_lianyu_shop data = list[i] as table_lianyu_shop;
                // stage is a byte and is widened to int for the comparison, so a stage argument
                // outside 0–255 never matches any row.
                if (data.stage == stage)
                {
                    datas.Add(data);
                }
            }
        }
        return datas;
    }

    public List<table_lianyu_shop> GetAllList()
    {
        return Datas.Values.ToList();
    }
}

[System.Serializable]
public class table_lianyu_shop : HKDataModelInterface
{
    public int shop_id;
    public byte type;
    public byte stage;
    public string item_id;
    public int price;
    public int floor_limit;
    public int floor_show_limit;
    public int hecheng_num;

    private List<RewardItem> items = new List<RewardItem>();
    public List<RewardItem> Items
    {
        get { return items; }
        set { items = value; }
    }
    public bool CompatibleLocalFiled(string _filedName, System.Object _fieldValue)
    {
        return false;
    }

}
