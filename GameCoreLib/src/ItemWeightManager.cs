/*
 * Loads the item_weight table keyed by id and turns each row's items_occ text into a list of
 * RewardItem entries with their occ value. Lookups return all rows, the rows for one item model,
 * or a single row by id. Each lookup copies the dictionary values into a new list and scans it.
 */
using System.Collections.Generic;
using LitJson;
using System.Linq;
using System;

[DataManager("item_weight")]
public class ItemWeightManager : DataBaseManager<ItemWeightManager, table_item_weight>
{
    //数据
    public Dictionary<int, table_item_weight> Datas = new Dictionary<int, table_item_weight>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_item_weight temp = rawDatas[i];
            if (!Datas.ContainsKey(temp.id))
            {
                // Parsing happens only for the first row with a given id; later duplicates are
                // neither parsed nor stored.
                this.GetRewardByData(temp);

                Datas.Add(temp.id, temp);
            }
        }
    }

    /// <summary>
    /// 计算奖励
    /// </summary>
    /// <param name="data"></param>
    public void GetRewardByData(table_item_weight data)
    {
        if (data != null)
        {
            // Clearing first means a second call rebuilds the list rather than appending the same
            // rewards again.
            data.Rewards.Clear();
            string rewardStr = data.items_occ;
            // A non-null items_occ is assumed. For example, "101#2#50&102#1#30" yields item 101 x2
            // with occ 50 and item 102 x1 with occ 30.
            string[] strArr1 = rewardStr.Split('&');
            if (strArr1.Length > 0)
            {
                for (int i = 0; i < strArr1.Length; i++)
                {
                    string[] strArr2 = strArr1[i].Split('#');
                    // Entries without exactly three fields are skipped; non-numeric fields make
                    // Convert.ToInt32 throw.
                    if (strArr2.Length == 3)
                    {
                        int itemId = Convert.ToInt32(strArr2[0]);
                        int itemCount = Convert.ToInt32(strArr2[1]);
                        int occ = Convert.ToInt32(strArr2[2]); ;

                        RewardItem rewardData = new RewardItem(itemId, itemCount);
                        rewardData.occ = occ;
                        data.Rewards.Add(rewardData);
                    }
                }
            }
        }
    }

    public List<table_item_weight> GetAllData()
    {
        return Datas.Values.ToList();
    }

    public List<table_item_weight> GetDataById(int id)
    {
        List<table_item_weight> allDatas = GetAllData();
        List<table_item_weight> tempDatas = new List<table_item_weight>();
        if (allDatas.Count > 0)
        {
            foreach (var data in allDatas)
            {
                // The match is on item_model_id, not the row id, so several rows can be returned;
                // an empty list means none matched.
                if (data.item_model_id == id)
                {
                    tempDatas.Add(data);
                }
            }
        }

        return tempDatas;
    }

    public table_item_weight GetADataById(int id)
    {
        List<table_item_weight> allDatas = GetAllData();
        table_item_weight tempData = null;
        if (allDatas.Count > 0)
        {
            foreach (var data in allDatas)
            {
                // The match is on the row id and the first hit ends the scan; null means no row
                // has that id.
                if (data.id == id)
                {
                    tempData = data;
                    break;
                }
            }
        }

        return tempData;
    }
}
