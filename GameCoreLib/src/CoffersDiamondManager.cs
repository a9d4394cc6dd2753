/*
 * Loads the coffers_diamond table into a map keyed by id and answers two queries on it: a lookup
 * of one row by id, and a diamond total summed over a run of rows starting at a given id. The map
 * is filled only by LoadTableData, so both queries find nothing until the table has loaded.
 */
using RadicalFramework;
using System;
using System.Collections.Generic;
using System.Linq;

[DataManager("coffers_diamond")]
public class CoffersDiamondManager : DataBaseManager<CoffersDiamondManager, table_coffers_diamond>
{
    public Dictionary<int, table_coffers_diamond> Datas = new Dictionary<int, table_coffers_diamond>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // For each id, the first row is kept and later rows with the same id are skipped without
        // raising an error.
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_coffers_diamond item = rawDatas[i];
            if (!Datas.ContainsKey(item.id))
            {
                Datas.Add(item.id, item);
            }
        }
    }
    #region 读取表中数据 Start
    /// <summary>
    /// 获取所有数据
    /// </summary>
    /// <returns></returns>
    public List<table_coffers_diamond> GetAllData()
    {
        return Datas.Values.ToList();
    }
    /// <summary>
    /// 通过购买次数获取配置表数据
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public table_coffers_diamond GetOneDataByid(int id)
    {
        // Scans every row rather than indexing Datas, and returns null when no row has this id.
        List<table_coffers_diamond> allData = GetAllData();
        table_coffers_diamond data = null;
        if (allData.Count > 0)
        {
            // 寻找匹配数据
            foreach (var info in allData)
            {
                if (info.id == id)
                {
                    data = info;
                }
            }
        }
        return data;
    }

    // 购买钻石计算
    public int GetPriceByBuyNum(int id)
    {
        int time = 0;
        // The number of rows summed is the vault's diamondCount, capped at 10; a count of zero or
        // less gives a total of 0.
        int buyDiamondNum = HKSingletonInst<HKVaultManager>.GetInstance().diamondCount <= 10 ? HKSingletonInst<HKVaultManager>.GetInstance().diamondCount : 10;
        List<table_coffers_diamond> allDatas = GetAllData();
        if (allDatas.Count > 0)
        {
            int curIndex = 0;
            for (int i = 0; i < allDatas.Count; i++)
            {
                // Adds del_diamond for each row whose id is at or above the given id, in the order
                // the dictionary yields the rows, until the cap is reached. For example, with a
                // cap of 3, id 2 and rows 1..5 costing 10..50, the total is 20+30+40 = 90.
                if (allDatas[i].id >= id && curIndex < buyDiamondNum)
                {
                    time += allDatas[i].del_diamond;
                    curIndex++;
                }
            }
        }
        return time;
    }
    #endregion 读取表中数据 End
}

[Serializable]
public class table_coffers_diamond : HKDataModelInterface
{
    public int id;
    public int del_diamond;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
