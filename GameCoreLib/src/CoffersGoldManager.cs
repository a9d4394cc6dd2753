/*
 * Loads the coffers_gold table into a map keyed by id and finds the row whose inclusive level
 * range covers a given level, which gives the gold added at that level. Rows can be found only
 * after LoadTableData has run.
 */
using RadicalFramework;
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 金币相关配置表
///金币招财猫 根据等级显示金币数量
/// </summary>
[DataManager("coffers_gold")]
public class CoffersGoldManager : DataBaseManager<CoffersGoldManager, table_coffers_gold>
{
    public Dictionary<int, table_coffers_gold> Datas = new Dictionary<int, table_coffers_gold>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        // For a repeated id, the first row is kept and later duplicates are ignored.
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_coffers_gold item = rawDatas[i];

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
    public List<table_coffers_gold> GetAllData()
    {
        return Datas.Values.ToList();
    }
    /// <summary>
    /// 通过等级获取一条配置表数据
    /// </summary>
    /// <param name="level"></param>
    /// <returns></returns>
    public table_coffers_gold GetOneDataByLevel(int level)
    {
        List<table_coffers_gold> datas = GetAllData();
        table_coffers_gold data = null;
        if (datas.Count > 0)
        {
            // 寻找匹配当前等级数据
            foreach (var info in datas)
            {
                // Both bounds are inclusive, so level 5 matches a row with min_level 5 and
                // max_level 10. If ranges overlap, the last matching row in enumeration order
                // wins, and no match gives null.
                if (info.min_level <= level && info.max_level >= level)
                {
                    data = info;
                }
            }
        }
        return data;
    }
    #endregion 读取表中数据 End

}

/// <summary>
/// 金币相关配置表
///金币招财猫 根据等级显示金币数量
/// </summary>
[Serializable]
public class table_coffers_gold : HKDataModelInterface
{
    public int id;
    /// <summary>
    /// 等级_a
    /// </summary>
    public int min_level;
    /// <summary>
    /// 等级_b
    /// </summary>
    public int max_level;
    /// <summary>
    /// 金币添加数量
    /// </summary>
    public int add_gold;

    /// <summary>
    /// Reports false for every field name and value.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
