/*
 * Loads the jingpo_level_property table keyed by id and parses each row's "type#value" property
 * into one RewardItem. The two queries filter rows by stage and by an inclusive min_level to
 * max_level range. The second query also filters by weizhi and returns a single row.
 */
using System.Collections.Generic;
using LitJson;
using System.Linq;

/// <summary>
/// 精魄阶数等级属性
/// </summary>
[DataManager("jingpo_level_property")]
public class JingpoLevelPropertyManager : DataBaseManager<JingpoLevelPropertyManager, table_jingpo_level_property>
{
    //数据
    public Dictionary<int, table_jingpo_level_property> Datas = new Dictionary<int, table_jingpo_level_property>();

    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < rawDatas.Count; i++)
        {
            table_jingpo_level_property temp = rawDatas[i];
            // Only the first row per id is parsed and kept.
            if (!Datas.ContainsKey(temp.id))
            {
                this.ParseProperty(temp);

                Datas.Add(temp.id, temp);
            }
        }
    }

    /// <summary>
    /// 解析属性
    /// </summary>
    /// <param name="data"></param>
    public void ParseProperty(table_jingpo_level_property data)
    {
        if (data != null)
        {
            data.AllProperty.Clear();
            string propertyStr = data.property;  //属性类型#属性值
            if (!string.IsNullOrEmpty(propertyStr))
            {
                // Only the first two fields are read, so "1#500" gives RewardItem(1, 500) and
                // "1#500#9" gives the same. A lone "1" adds nothing, and non-numeric fields make
                // Convert.ToInt32 throw.
                string[] propertyArr = propertyStr.Split('#');
                if (propertyArr.Length > 1)
                {
                    int type = System.Convert.ToInt32(propertyArr[0]);
                    int value = System.Convert.ToInt32(propertyArr[1]);

                    RewardItem property = new RewardItem(type, value);
                    data.AllProperty.Add(property);
                }
            }
        }
    }

    /// <summary>
    /// 通过阶数等级获取当前数据
    /// </summary>
    /// <param name="stage"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public List<table_jingpo_level_property> GetShowDataByStageAndLevel(int stage, int level)
    {
        List<table_jingpo_level_property> allDatas = Datas.Values.ToList();
        List<table_jingpo_level_property> tempDatas = new List<table_jingpo_level_property>();
        if (allDatas.Count > 0)
        {
            foreach (var data in allDatas)
            {
                // Both bounds are inclusive: for stage 2 and level 20, a row with min_level 10 and
                // max_level 20 matches. Every matching row is returned, in dictionary enumeration
                // order.
                if (data.stage == stage && level <= data.max_level && level >= data.min_level)
                {
                    tempDatas.Add(data);
                }
            }
        }

        return tempDatas;
    }

    /// <summary>
    /// 通过阶数等级获取当前数据
    /// </summary>
    /// <param name="stage"></param>
    /// <param name="level"></param>
    /// <returns></returns>
    public table_jingpo_level_property GetDataByStageAndLevelAndWeizhi(int stage, int level, int weizhi)
    {
        List<table_jingpo_level_property> allDatas = Datas.Values.ToList();
        table_jingpo_level_property tempData = null;;
        if (allDatas.Count > 0)
        {
            foreach (var data in allDatas)
            {
                // The loop does not break, so if several rows match, the last one enumerated is
                // returned; null means none matched.
                if (data.stage == stage && level <= data.max_level && level >= data.min_level && weizhi == data.weizhi)
                {
                    tempData = data;
                }
            }
        }

        return tempData;
    }
}
