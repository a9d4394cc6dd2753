/*
 * Row model for a fashion suit, keyed by suit_id; show_index sets its place in
 * HKFashionSuitDataManager's ordered list, and CompatibleLocalFiled always returns false.
 */
using UnityEngine;
using System;
using CatLib;

[Serializable]
public class table_fashion_suit : HKDataModelInterface
{
    public int suit_id;
    public string suit_name;
    public string suit_name_i18n;
    /// <summary>
    /// A byte, so display positions range from 0 to 255.
    /// </summary>
    public byte show_index;
    //套装来源
    public string come_from_ids;
    public string come_from_instance;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
