/*
 * Row model for fashion level data. It holds level, exp and a raw propertys string, plus a
 * propertyData list that stays null until something assigns it.
 */
using System;
using System.Collections.Generic;
using CatLib;

[Serializable]
public class table_fashion_gui : HKDataModelInterface
{
    public int level;
    public int exp;
    public string propertys;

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
    /// Always returns false, so no field value is accepted here.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
