using System;
using System.Collections.Generic;

/// <summary>
/// One jinglian level of an equipment slot.
/// </summary>
[Serializable]
public class table_equip_postion_jinglian : HKDataModelInterface
{
    public int id;
    public int postion;
    public int level;

    /// <summary>
    /// Role level needed to refine from this level.
    /// </summary>
    public int level_limit;
    public int gold;
    public int need_item1;
    public int need_item1_num;
    public int need_item2;
    public int need_item2_num;

    /// <summary>
    /// Properties of this level, "key#value" joined by '|' (same form as the suit table; guessed).
    /// </summary>
    public string propertys;

    /// <summary>
    /// Parsed from propertys by HKEquipPositionJingLianManager.
    /// </summary>
    [NonSerialized]
    public List<HKProperty> baseProperty = new List<HKProperty>();

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
