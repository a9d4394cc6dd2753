/*
 * Holds one trial's fields as loaded, keeping moppingup_item and show_reward as raw text that
 * nothing here parses; CompatibleLocalFiled always returns false.
 */
using System;

/// <summary>
/// One trial (shilian) level.
/// </summary>
[Serializable]
public class table_shilian_model : HKDataModelInterface
{
    public int id;
    public string shilian_name_i18n;
    public string icon;
    public int open_level;
    public int max_level;
    public int cost_sp;
    public int moppingup_diamond;
    public int moppingup_exp;
    public string moppingup_item;
    public string show_reward;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
