/*
 * Holds one row of the equipment-slot strengthening table as loaded, and turns its propertys text
 * into HKProperty objects the first time baseProperty is read; CompatibleLocalFiled ignores its
 * arguments and always returns false.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 装备部位强化表:每个部位(id)的每一级一行
/// </summary>
[Serializable]
public class table_equip_postion_strengthen : HKDataModelInterface
{
    /// <summary>
    /// 装备部位
    /// </summary>
    public int id;
    public int level;
    /// <summary>
    /// 强化到下一级要的角色等级
    /// </summary>
    public int role_level_limit;
    /// <summary>
    /// 强化到下一级要的金币
    /// </summary>
    public int gold;
    /// <summary>
    /// 这一级的属性，"属性#值|属性#值"
    /// </summary>
    public string propertys;

    private List<HKProperty> m_baseProperty;

    /// <summary>
    /// propertys解析出的属性
    /// </summary>
    public List<HKProperty> baseProperty
    {
        get
        {
            // The list is parsed once and cached, so later changes to propertys are not seen; a
            // null or empty propertys caches an empty list.
            if (m_baseProperty == null)
            {
                m_baseProperty = new List<HKProperty>();
                if (!string.IsNullOrEmpty(propertys))
                {
                    foreach (string group in propertys.Split('|'))
                    {
                        string[] pair = group.Split('#');
                        // A group that does not split into exactly two parts, such as "5" or
                        // "1#2#3", is skipped; "1#50|2#30" gives ids 1 and 2 with value texts "50"
                        // and "30".
                        if (pair.Length != 2)
                        {
                            continue;
                        }
                        // int.Parse throws on an id such as "a"; since m_baseProperty is already
                        // assigned, later reads then return the partly filled list.
                        HKProperty property = new HKProperty(int.Parse(pair[0]));
                        property.SetPropertyValueByValueType(pair[1]);
                        m_baseProperty.Add(property);
                    }
                }
            }
            return m_baseProperty;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
