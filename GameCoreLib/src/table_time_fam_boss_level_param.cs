/*
 * One time_fam_boss_level_param row. Its manager keys rows by boss_id, so each boss_id must appear
 * only once. Unlike the other tables here, most of the stat columns are floats.
 */
using System;
using XLua;

[Serializable]
public class table_time_fam_boss_level_param : HKDataModelInterface
{
    public int boss_id;
    public int boss_order;
    public float add_hp;
    public float add_attack;
    public float add_defense;
    public float add_crit;
    public float add_crit_resistance;
    public float add_crit_magnification_reduction;
    public float add_crit_magnification;
    public int initial_exp;
    public int add_exp;
    public int initial_money;
    public int add_money;
    public string reward_Id;
    public int element;
    public int double_ratio;
    public string res_element;
    public string res_element_i18n;
    /// <summary>
    /// Whatever field name and value it receives, this method returns false.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        bool result = false;

        return result;
    }
}
