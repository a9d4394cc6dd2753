/*
 * Row model for one fashion refine level. It holds the table fields loaded from data, plus four
 * derived properties that HKFashionRefineDataManager.AnalysisData fills from propertys and
 * propertys_percent during loading.
 */
using System;
using System.Collections.Generic;
using CatLib;

[Serializable]
public class table_fashion_refine : HKDataModelInterface
{
    public int fashion_id;
    /// <summary>
    /// Stored as a byte, so levels range from 0 to 255.
    /// </summary>
    public byte refine_level;
    public int refine_item_id;
    public int refine_item_num;
    /// <summary>
    /// Pairs of "key#value" separated by '|'.
    /// </summary>
    public string propertys;
    /// <summary>
    /// Same format with integer values, in ten-thousandths of the matching base total, so 10000
    /// adds 100%.
    /// </summary>
    public string propertys_percent;

    private List<HKProperty> m_propertyData;
    public List<HKProperty> propertyData
    {
        get
        {
            return this.m_propertyData;
        }
        set
        {
            this.m_propertyData = value;
        }
    }

    /// <summary>
    /// Per-key base values with the percent bonuses already added.
    /// </summary>
    private Dictionary<int, double> m_totalPropertyData;
    public Dictionary<int, double> totalPropertyData
    {
        get
        {
            return this.m_totalPropertyData;
        }
        set
        {
            this.m_totalPropertyData = value;
        }
    }

    private double m_fightValue;
    public double FightValue
    {
        get
        {
            return this.m_fightValue;
        }
        set
        {
            this.m_fightValue = value;
        }
    }

    /// <summary>
    /// Percent key mapped to its summed percent value.
    /// </summary>
    private Dictionary<int, int> m_propertysPercentData;
    public Dictionary<int, int> propertysPercentData
    {
        get
        {
            return this.m_propertysPercentData;
        }
        set
        {
            this.m_propertysPercentData = value;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
