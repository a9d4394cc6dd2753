using System;

/// <summary>
/// One mercenary at one grade.
/// </summary>
[Serializable]
public class table_mercen_model : HKDataModelInterface
{
    public int id;
    public int mercen_id;
    public string mercen_name_i18n;
    public string m_name_i18n;
    public string icon;
    public int avatarid;
    public int grade;
    public int element;
    public int exp;
    public int hp;
    public int attack;
    public int defence;
    public int critical;
    public int critical_break;
    public int hurt_add;
    public int hurt_red;
    public int add_hp;
    public int add_attack;
    public int add_defence;
    public int add_hurt_add;
    public int add_hurt_red;
    public string skill;
    public string skill_ids;
    public int halo;
    public int chip;
    public int chip_num;
    public string mercen_audio;
    public string tips_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
