using System;

/// <summary>
/// 神陨之地(syzd)每个副本每个难度一行
/// </summary>
[Serializable]
public class table_syzd_config : HKDataModelInterface
{
    public int id;
    public int instance_id;
    /// <summary>
    /// 难度，从1起
    /// </summary>
    public int diff_level;
    /// <summary>
    /// 难度的名字
    /// </summary>
    public string diff_name_i18n;
    /// <summary>
    /// Boss的怪物模型
    /// </summary>
    public int monster_model_id;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
