using System;

/// <summary>
/// One activity: its name, times and rules.
/// </summary>
[Serializable]
public class table_activity : HKDataModelInterface
{
    public int id;
    public string name_i18n;
    public string icon;
    public int activity_model_id;
    public int activity_count;
    public string time_des;
    public string time_region;
    public string role_num_limit_desc_i18n;
    public string rules_desc_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
