using System;

/// <summary>
/// One skill.
/// </summary>
[Serializable]
public class table_skill : HKDataModelInterface
{
    public int id;
    public string skill_name_i18n;
    public string skill_icon;
    public string tips_i18n;
    public int unlock_level;
    public float cool_time;
    public float spell_attack_distance;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
