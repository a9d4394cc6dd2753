using System;
using System.Collections.Generic;

/// <summary>
/// One star-up level of an equipment slot.
/// </summary>
[Serializable]
public class table_equip_postion_shengxing : HKDataModelInterface
{
    public int id;
    public int postion;
    public int level;
    public int hp;
    public int attack;
    public int def;
    public int crt;
    public int crt_red;
    public int hurt_add;
    public int hurt_red;

    /// <summary>
    /// Role level needed to star up from this level.
    /// </summary>
    public int level_limit;
    public int gold;
    public int need_item1;
    public int need_item1_num;
    public int need_item2;
    public int need_item2_num;

    /// <summary>
    /// Star-level properties, "key#value" joined by '|' (same form as the suit table; guessed).
    /// </summary>
    public string propertys;

    /// <summary>
    /// Bonus properties that this star level unlocks, "key#value" joined by '|'; empty on a
    /// level that is not a bonus tier (guessed form).
    /// </summary>
    public string ext_propertys;

    /// <summary>
    /// Parsed from propertys by HKEquipPositionShengXingManager.
    /// </summary>
    [NonSerialized]
    public List<HKProperty> baseProperty = new List<HKProperty>();

    /// <summary>
    /// Parsed from ext_propertys by HKEquipPositionShengXingManager.
    /// </summary>
    [NonSerialized]
    public List<HKProperty> extProperty = new List<HKProperty>();

    /// <summary>
    /// The items this level costs (item id, count), built from need_item1/2 by the manager;
    /// an item with id or count 0 is left out.
    /// </summary>
    [NonSerialized]
    public List<KeyValuePair<int, int>> materials = new List<KeyValuePair<int, int>>();

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
