/*
 * Loads the jingpo_model table keyed by id and parses each row's "itemId#count&itemId#count"
 * upgrade cost into RewardItem entries. Lookups find the row for a stage and read the stage of the
 * last stored row as the maximum. CurrStage is a plain public field that this code never sets.
 */
using System.Collections.Generic;
using LitJson;
using System.Linq;

/// <summary>
/// 精魄模型
/// </summary>
[DataManager("jingpo_model")]
public class JingpoModelManager : DataBaseManager<JingpoModelManager, table_jingpo_model>
{
    //数据
    public Dictionary<int, table_jingpo_model> Datas = new Dictionary<int, table_jingpo_model>();

    /// <summary>
    /// 当前精魄阶数 (the server's 109702 reply); 0 before any.
    /// </summary>
    public int CurrStage;

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_jingpo_model temp = rawDatas[i];
            if (!Datas.ContainsKey(temp.id))
            {
                this.ParseNeedItem(temp);
                Datas.Add(temp.id, temp);
            }
        }
    }

    /// <summary>
    /// 解析需要的道具
    /// </summary>
    /// <param name="data"></param>
    public void ParseNeedItem(table_jingpo_model data)
    {
        if (data != null)
        {
            data.UpNeedItems.Clear();
            string allUpNeedItems = data.up_item_id;
            if (!string.IsNullOrEmpty(allUpNeedItems))
            {
                // For example, "2001#5&2002#1" yields item 2001 x5 and item 2002 x1. Empty text
                // leaves UpNeedItems empty.
                string[] itemArr = allUpNeedItems.Split('&');
                if (itemArr.Length > 0)
                {
                    for (int i = 0; i < itemArr.Length; i++)
                    {
                        string[] infoArr = itemArr[i].Split('#');
                        // Entries without exactly two fields are skipped; non-numeric fields make
                        // Convert.ToInt32 throw.
                        if (infoArr.Length == 2)
                        {
                            int itemId = System.Convert.ToInt32(infoArr[0]);
                            int expend = System.Convert.ToInt32(infoArr[1]);

                            data.UpNeedItems.Add(new RewardItem(itemId, expend));
                        }
                    }
                }
            }
        }
    }


    /// <summary>
    /// 通过阶数获取当前的数据
    /// </summary>
    /// <param name="stage"></param>
    /// <returns></returns>
    public table_jingpo_model GetDataByStage(int stage)
    {
        List<table_jingpo_model> allDatas = Datas.Values.ToList();
        table_jingpo_model tempData = null;
        if (allDatas.Count > 0)
        {
            foreach (var data in allDatas)
            {
                // The first row whose stage matches is returned, or null if none does.
                if (data.stage == stage)
                {
                    tempData = data;
                    break;
                }
            }
        }

        return tempData;
    }

    /// <summary>
    /// 获取精魄系统的最大阶数
    /// </summary>
    /// <returns></returns>
    public int GetMaxStage()
    {
        int maxStage = 0;
        List<table_jingpo_model> allDatas = Datas.Values.ToList();
        // The value is the stage of whichever row the dictionary enumerates last, not a compared
        // maximum. With an empty table the index is -1 and the list indexer throws.
        maxStage = allDatas[allDatas.Count - 1].stage;

        return maxStage;
    }
}
