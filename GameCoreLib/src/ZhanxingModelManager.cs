/*
 * Loads the zhanxing table, parses each row's property and reward strings into RewardItem lists,
 * and answers queries that walk the rows in id order. Every query starts from GetAllData, which
 * copies the rows and sorts them by id. So "next row" in these methods means the row with the next
 * higher id. Activation is treated as a prefix of that order: a given id counts every row up to it
 * as active. The row after it supplies the cost and the stage to show.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 战星相关数据
/// </summary>
[DataManager("zhanxing_model")]
public class ZhanxingModelManager : DataBaseManager<ZhanxingModelManager, table_zhanxing_model>
{
    public Dictionary<int, table_zhanxing_model> Datas = new Dictionary<int, table_zhanxing_model>();

    /// <summary>
    /// 已激活到的战星id (the server's 104801 reply); 0 before any.
    /// </summary>
    public int CurrId;

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; ++i)
        {
            table_zhanxing_model item = rawDatas[i];
            // Only the first row with a given id is parsed and kept; later rows with that id are
            // ignored.
            if (!Datas.ContainsKey(item.id ))
            {
                GetPropertyByData(item);
                GetRewardsByData(item);
                Datas.Add(item.id, item);
            }
        }
    }
    /// <summary>
    /// 解析属性数据
    /// </summary>
    /// <param name="data"></param>
    private void GetPropertyByData(table_zhanxing_model data)
    {
        if (data != null)
        {
            // Cleared first, so parsing the same row again does not double its entries.
            data.Property.Clear();
            string propertys = data.propertys;
            if (!string.IsNullOrEmpty(propertys))
            {
                // The format is "id#value" joined by '|'. For example, "2#50|7#10" gives
                // RewardItems (2,50) and (7,10). Pieces without exactly two parts are skipped.
                // Convert.ToInt32 throws on non-numeric text.
                string[] propertyArray = propertys.Split('|');
                if (propertyArray.Length > 0)
                {
                    for (int i = 0; i < propertyArray.Length; i++)
                    {
                        string[] curPropertyArray = propertyArray[i].Split('#');
                        if(curPropertyArray.Length == 2)
                        {
                            int propertyId = Convert.ToInt32(curPropertyArray[0]);
                            int addValue = Convert.ToInt32(curPropertyArray[1]);
                            data.Property.Add(new RewardItem(propertyId, addValue));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 解析奖励数据
    /// </summary>
    /// <param name="data"></param>
    private void GetRewardsByData(table_zhanxing_model data)
    {
        if (data != null)
        {
            data.RewardList.Clear();
            string reward_items = data.reward_items;
            if (!string.IsNullOrEmpty(reward_items))
            {
                // Rewards use '&' between items and "type#number#classify" within each item. For
                // example, "1001#5#0&1002#10#2" gives two items, with the third number stored in
                // occ. Items without exactly three parts are skipped.
                string[] rewardItemArray = reward_items.Split('&');
                if (rewardItemArray.Length > 0)
                {
                    for (int i = 0; i < rewardItemArray.Length; i++)
                    {
                        string[] curRewardArray = rewardItemArray[i].Split('#');
                        if (curRewardArray.Length == 3)
                        {
                            int type = Convert.ToInt32(curRewardArray[0]);
                            int number = Convert.ToInt32(curRewardArray[1]);
                            int classify = Convert.ToInt32(curRewardArray[2]);
                            RewardItem  item = new RewardItem(type, number);
                            item.occ = classify;
                            data.RewardList.Add(item);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// 获取数据列表
    /// </summary>
    /// <returns></returns>
    public List<table_zhanxing_model> GetAllData()
    {
        // Returns a new list on every call, sorted ascending by id. Returns an empty list, not
        // null, when nothing is loaded.
        List<table_zhanxing_model> list = new List<table_zhanxing_model>();
        if (Datas.Count > 0)
        {
            list = Datas.Values.ToList();
            list.Sort((table_zhanxing_model _model,table_zhanxing_model _passiveModel)=> {
                return _model.id.CompareTo(_passiveModel.id);
            });
        }

        return list;
    }

    public int GetMaxID()
    {
        List<table_zhanxing_model> list = GetAllData();
        // Stays 0 when the table is empty.
        int maxId = 0;
        if (list.Count > 0)
        {
            maxId = list[list.Count - 1].id;
        }

        return maxId;
    }

    public int GetMaxStage()
    {
        List<table_zhanxing_model> list = GetAllData();
        int maxStage = 0;
        if (list.Count > 0)
        {
            // Takes the stage of the row with the highest id, since the list is sorted by id.
            maxStage = list[list.Count - 1].stage;
        }

        return maxStage;
    }

    public int GetMinStage()
    {
        List<table_zhanxing_model> list = GetAllData();
        int minStage = 0;
        if (list.Count > 0)
        {
            minStage = list[0].stage;
        }

        return minStage;
    }

    /// <summary>
    /// 判断当前skill应该显示的stage页签 默认显示stage1
    /// </summary>
    /// <param name="id">当前点击的激活状态id</param>
    /// <returns></returns>
    public int GetShouldShowStage(int id)
    {
        List<table_zhanxing_model> list = GetAllData();
        int curStage = 0;
        if (list.Count > 0)
        {
            // Example with ids 1, 2, 3 and stages 1, 1, 2. Id 2 returns the stage of id 3, which
            // is 2. Id 3 is the highest, so its own stage, 2, is returned. An unknown id such as 0
            // finds no match and falls back below to the first row's stage, 1.
            for (int i = 0; i < list.Count; i++)
            {
                table_zhanxing_model curData = list[i];
                if (curData.id == id)
                {
                    if (id == GetMaxID())
                    {
                        curStage = curData.stage;
                    }
                    else
                    {
                        curStage = list[i + 1].stage;
                    }   
                }
            }
        }

        // Reached when no row matched. It reads list[0], so it needs the table to hold at least
        // one row.
        if (curStage == 0)
        {
            curStage = list[0].stage;
        }

        return curStage;
    }

    public List<table_zhanxing_model> GetShowInfoByStage(int stage)
    {
        List<table_zhanxing_model> list = GetAllData();
        List<table_zhanxing_model> tempList = new List<table_zhanxing_model>();
        if (list.Count > 0)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].stage == stage)
                {
                    tempList.Add(list[i]);
                }
            }
        }

        return tempList;
    }


    /// <summary>
    /// 根据当前传进来的数据激活状态 找到对应的需要消耗的数值
    /// </summary>
    /// <param name="id">当前激活状态的Id</param>
    /// <returns></returns>
    public int GetConsumeStartNum(int id)
    {
        List<table_zhanxing_model> temp = GetAllData();
        int needCount = 0;

        if (temp.Count > 0)
        {
            for (int i = 0; i < temp.Count; i++)
            {
                table_zhanxing_model curModel = temp[i];
                // Id 0 means nothing is active yet, so the first row's need_stars is the cost.
                if (id == 0)
                {
                    needCount = temp[0].need_stars;
                    break;
                }
                else
                {
                    // For an active id, the cost is the next row's need_stars. The highest id or
                    // an unknown id leaves 0. Example: rows 1, 2, 3 needing 10, 20, 30 stars give
                    // 20 for id 1 and 0 for id 3.
                    if (curModel.id == id && id != GetMaxID()) // 下一级需要的消耗数量
                    {
                        needCount = temp[i + 1].need_stars;
                    }
                }

            }
        }

        return needCount;
    }

    /// <summary>
    /// 根据id返回一个激活的list
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public List<table_zhanxing_model> GetHasJiHuoInfo(int id)
    {
        List<table_zhanxing_model> temp = GetAllData();
        List<table_zhanxing_model> jihuoList = new List<table_zhanxing_model>();

        for (int i = 0; i < temp.Count; i++)
        {
            table_zhanxing_model curModel = temp[i];
            // Compares ids, not list positions. Every row up to and including the given id is
            // returned, in id order.
            if (curModel.id <= id)
            {
                jihuoList.Add(curModel);
            }
        }

        return jihuoList;
    }

    /// <summary>
    /// 获取特权相关的信息
    /// </summary>
    /// <returns></returns>
    public List<table_zhanxing_model> GetAllTeQuanInfo()
    {
        List<table_zhanxing_model> allTemp = GetAllData();
        List<table_zhanxing_model> opTemp = new List<table_zhanxing_model>();
        for (int i = 0; i < allTemp.Count; i++)
        {
            var model = allTemp[i];
            // Only rows with tequan_type 1 are returned, in id order.
            if (model.tequan_type == 1)
            {
                opTemp.Add(model);
            }
        }

        return opTemp;

    }
    
}
