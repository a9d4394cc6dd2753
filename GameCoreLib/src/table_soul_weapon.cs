using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 表格描述:数值成长系统(魂器)的阶数表
/// One row per growth system type and stage.
/// </summary>
[Serializable]
public class table_soul_weapon : HKDataModelInterface
{
    /// <summary>
    /// 编号Key
    /// </summary>
    public int id;

    /// <summary>
    /// Growth system type (HKCustomDefine.数值成长系统 as a number).
    /// </summary>
    public int type;

    /// <summary>
    /// 阶数
    /// </summary>
    public int stage;

    public string name_i18n;

    /// <summary>
    /// Model shown for this stage.
    /// </summary>
    public string avatar;

    /// <summary>
    /// Effect shown with the model.
    /// </summary>
    public string effect;

    public float modelScale;

    public Vector3 modelPos;

    public Vector3 modelAngle;

    /// <summary>
    /// 注灵 experience needed on this stage.
    /// </summary>
    public int soul_ling_count;

    /// <summary>
    /// 注魂 experience needed on this stage.
    /// </summary>
    public int soul_hun_count;

    /// <summary>
    /// Luck (祝福值) needed to reach the next stage.
    /// </summary>
    public int bless_value_max;

    /// <summary>
    /// Material of one blessing try, "itemId#count".
    /// </summary>
    public string bless_cost_items;

    /// <summary>
    /// Stage attributes, "key#value|key#value" (column name guessed after table_equip_suit).
    /// </summary>
    public string propertys;

    /// <summary>
    /// Parsed from propertys by HKSoulWeaponManager when the table loads.
    /// </summary>
    public List<HKProperty> baseProperty = new List<HKProperty>();

    /// <summary>
    /// bless_cost_items as item id (Key) and count (Value); 0/0 when the column is empty or malformed.
    /// </summary>
    public KeyValuePair<int, int> luckMaterial
    {
        get
        {
            if (string.IsNullOrEmpty(bless_cost_items))
            {
                return new KeyValuePair<int, int>(0, 0);
            }
            string first = bless_cost_items.Split('|')[0];
            string[] pair = first.Split('#');
            int itemId;
            int count;
            if (pair.Length != 2 || !int.TryParse(pair[0], out itemId) || !int.TryParse(pair[1], out count))
            {
                return new KeyValuePair<int, int>(0, 0);
            }
            return new KeyValuePair<int, int>(itemId, count);
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
