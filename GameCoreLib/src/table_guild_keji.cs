/*
 * Holds one level of one guild technology as loaded, and turns its propertys text into HKProperty
 * objects the first time baseProperty is read; CompatibleLocalFiled always returns false.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 公会科技(祝福):每项科技的每一级一行
/// </summary>
[Serializable]
public class table_guild_keji : HKDataModelInterface
{
    public int keji_id;
    public int level;
    public string keji_name_i18n;
    public string keji_icon;
    /// <summary>
    /// 升到下一级要的公会资金，-1为满级
    /// </summary>
    public int guild_fund;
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
            // Built once and reused, so a later change to propertys does not show; null or empty
            // text caches an empty list.
            if (m_baseProperty == null)
            {
                m_baseProperty = new List<HKProperty>();
                if (!string.IsNullOrEmpty(propertys))
                {
                    foreach (string group in propertys.Split('|'))
                    {
                        string[] pair = group.Split('#');
                        // Groups like "3" or "3#1#2" do not make a pair and are skipped, while
                        // "3#10|4#20" yields ids 3 and 4 with value texts "10" and "20".
                        if (pair.Length != 2)
                        {
                            continue;
                        }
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
