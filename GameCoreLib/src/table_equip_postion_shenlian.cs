using System;
using System.Collections.Generic;

/// <summary>
/// One refining (shenlian) level of an equipment slot.
/// </summary>
[Serializable]
public class table_equip_postion_shenlian : HKDataModelInterface
{
    public int id;
    public int level;
    public string prefix_name_i18n;

    /// <summary>
    /// The item that refining up to this level costs, and how many.
    /// </summary>
    public int need_item_id;
    public int need_item_num;

    /// <summary>
    /// Properties of this level, "key#value" joined by '|' (same form as the suit table; guessed).
    /// </summary>
    public string propertys;

    /// <summary>
    /// Parsed from propertys by HKEquipPositionShenLianManager.
    /// </summary>
    [NonSerialized]
    public List<HKProperty> baseProperty = new List<HKProperty>();

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
