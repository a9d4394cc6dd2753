/*
 * Loads fashion refine rows, indexes them by fashion id and refine level, and precomputes the
 * parsed properties, per-key totals, percent bonuses and fight value for each row. LoadTableData
 * calls the base loader to fill rawDatas. For each non-null row not already in the list, it adds
 * the row to FashionRefineInfoList and dict, then runs AnalysisData, which writes its results back
 * onto that row. GetData reads only dict, so it finds rows only after LoadTableData has run.
 */
using System;
using System.Collections.Generic;

[DataManager("fashion_refine", null)]
public class HKFashionRefineDataManager : DataBaseManager<HKFashionRefineDataManager, table_fashion_refine>
{
    /// <summary>
    /// Rows in load order, used to skip a row that Contains already finds in the list.
    /// </summary>
    public List<table_fashion_refine> FashionRefineInfoList = new List<table_fashion_refine>();

    /// <summary>
    /// Lookup keyed by "fashionId_refineLevel", for example "1001_3".
    /// </summary>
    public Dictionary<string, table_fashion_refine> dict = new Dictionary<string, table_fashion_refine>();


    public override void LoadTableData(string _tableName, string _typeFullName)
    {
        base.LoadTableData(_tableName, _typeFullName);
        for (int i = 0; i < this.rawDatas.Count; i++)
        {
            table_fashion_refine refine_info = this.rawDatas[i];
            if (refine_info != null)
            {
                if (!FashionRefineInfoList.Contains(refine_info))
                {
                    FashionRefineInfoList.Add(refine_info);
                    // The key joins fashion_id and refine_level with an underscore; Dictionary.Add
                    // throws ArgumentException if an earlier row already produced the same key.
                    dict.Add(refine_info.fashion_id + "_" + refine_info.refine_level, refine_info);
                    AnalysisData(refine_info);
                }
            }
        }
    }

    /// <summary>
    /// Fills propertyData, totalPropertyData, propertysPercentData and FightValue on the row. Both
    /// propertys and propertys_percent must be non-null for Split to work. An empty string gives
    /// one empty group, which is skipped, and int.Parse throws on a non-numeric key or percent
    /// value.
    /// </summary>
    public  void  AnalysisData(table_fashion_refine tempModel)
    {
        Dictionary<int, double>  m_totalPropertyData = new Dictionary<int, double>();
        List<HKProperty> m_propertyData = new List<HKProperty>();
    
        string propertys = tempModel.propertys;
        double fightValue = 0.0;
        string[] groups = propertys.Split(new char[]
        {
            '|'
        });
        for (int i = 0; i < groups.Length; i++)
        {
            string[] pair = groups[i].Split(new char[]
            {
                '#'
            });
            // A group needs exactly one '#' to form a key/value pair; anything else is ignored.
            if (pair.Length != 2)
            {
                continue;
            }
            HKProperty property = new HKProperty(int.Parse(pair[0]));
            property.SetPropertyValueByValueType(pair[1]);
            fightValue += property.GetFightValue();
            m_propertyData.Add(property);
            // Repeated keys are summed, so "5#10|5#20" gives a total of 30 for key 5.
            if (!m_totalPropertyData.ContainsKey(property.propertyKey))
            {
                m_totalPropertyData.Add(property.propertyKey, property.GetPropertyValue());
            }
            else
            {
                m_totalPropertyData[property.propertyKey] += property.GetPropertyValue();
            }
        }
        tempModel.propertyData = m_propertyData;

        // Percent bonuses are read only after every base total exists, because each bonus scales
        // its base total.
        propertys = tempModel.propertys_percent;
        Dictionary<int, int> percentData = new Dictionary<int, int>();
        groups = propertys.Split(new char[]
        {
            '|'
        });
        for (int i = 0; i < groups.Length; i++)
        {
            string[] pair = groups[i].Split(new char[]
            {
                '#'
            });
            if (pair.Length != 2)
            {
                continue;
            }
            int percentKey = int.Parse(pair[0]);
            int value = int.Parse(pair[1]);
            if (!percentData.ContainsKey(percentKey))
            {
                percentData.Add(percentKey, value);
            }
            else
            {
                percentData[percentKey] += value;
            }
        }
        tempModel.propertysPercentData = percentData;


        // Example: a base total of 200, a percent of 500 and an exchange_value of 2 give addValue
        // 200 * 0.05 = 10, which adds 20 to fightValue and 10 to the total.
        foreach (KeyValuePair<int, int> item in percentData)
        {
            // A percent key maps to a base property key, and a bonus whose base key has no total
            // is ignored.
            int key = HKSpritePropertyDefine.GetKeyByPercentKey(item.Key);
            double propertyData = 0.0;
            if (m_totalPropertyData.TryGetValue(key, out propertyData))
            {
                double addValue = propertyData * (double)((float)item.Value / 10000f);
                table_power_config tablePowerConfigModel = DataBaseManager<HKPowerConfigModelDataManager, table_power_config>.GetInstance().GeTablePowerConfigModel(key);
                if (tablePowerConfigModel != null)
                {
                    fightValue += addValue * (double)tablePowerConfigModel.exchange_value;
                }
                // Totals include the bonus, while propertyData keeps only the base values.
                m_totalPropertyData[key] += addValue;
            }
        }
        tempModel.FightValue = fightValue;
        tempModel.totalPropertyData = m_totalPropertyData;
    }
    

    /// <summary>
    /// Returns null when no row matches; the int refine_lv formats the same way as the stored byte
    /// level, so the keys line up.
    /// </summary>
    public table_fashion_refine GetData(int fashion_id, int refine_lv)
    {
        table_fashion_refine fModel = null;

        if (dict.TryGetValue(fashion_id + "_" + refine_lv, out fModel))
        {
            return fModel;
        }
        return fModel;
    }
}
