/*
 * Holds one title_name_data row and parses its string columns on demand: GetEffectPosition reads
 * effect_position as a vector, and PropertiesDict turns propertys, property_precents and
 * pro_precent_all into a property-type-to-value map, cached once it has entries. Index is a
 * settable value with no table column behind it.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class table_title_name_data : HKDataModelInterface
{
    public int id;
    public string title_icon;
    public int title_type;
    public string title_name;
    public string title_name_i18n;
    public string title_desc;
    public string title_desc_i18n;
    public int valid_time;
    public string propertys;
    public string property_precents;
    public byte pro_precent_all;
    public int title_type_speed;
    public byte title_speed_show;
    public string effect_backname;
    public string effect_frontname;
    public string effect_position;

    public int Index
    {
        get { return index; }
        set { index = value; }
    }

    /// <summary>
    /// Parses "x#y#z", e.g. "0#1.5#0" gives (0, 1.5, 0); any other part count returns Vector3.zero.
    /// float.Parse uses the invariant culture.
    /// </summary>
    public Vector3 GetEffectPosition()
    {
        if (string.IsNullOrEmpty(effect_position))
        {
            return Vector3.zero;
        }

        string[] stringArray = effect_position.Split('#');
        if (stringArray.Length != 3)
        {
            return Vector3.zero;
        }

        // float.Parse throws FormatException when any part is not a number.
        var positionV3 = new Vector3(float.Parse(stringArray[0], CultureInfo.InvariantCulture),float.Parse(stringArray[1], CultureInfo.InvariantCulture),float.Parse(stringArray[2], CultureInfo.InvariantCulture));

        return positionV3;
    }

    Dictionary<int, int> propertiesDict = new Dictionary<int, int>();
    public Dictionary<int, int> PropertiesDict
    {
        get
        {
            // The cache is tested by count, so a title whose strings yield no entries is re-parsed
            // on every read.
            if (propertiesDict.Count > 0)
            {
                return propertiesDict;
            }
            this.AddPorpertype(propertys);
            
            this.AddPorpertype(property_precents);

            if (pro_precent_all > 0)
            {
                // pro_precent_all is stored under key 99; Add throws if a parsed entry already
                // used key 99.
                propertiesDict.Add(99, pro_precent_all);
            }
            return propertiesDict;
        }
    }

    void AddPorpertype(string _string)
    {
        // Entries are "key#value" pairs joined by '|', e.g. "1#50|3#20" adds 1→50 and 3→20; pieces
        // without exactly one '#' are skipped, and a key repeated across both strings makes Add
        // throw.
        string[] propertieArray = _string.Split('|');
        foreach (var property in propertieArray)
        {
            string[] valueArray = property.Split('#');
            if (valueArray.Length == 2)
            {
                propertiesDict.Add(int.Parse(valueArray[0]), int.Parse(valueArray[1]));
            }
        }
    }
    int index = 0;

    //仅仅做为本地数据使用
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
