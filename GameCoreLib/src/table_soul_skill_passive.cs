using System;

/// <summary>
/// 表格描述:数值成长系统被动技能表 (the columns are those the callers need; names guessed)
/// </summary>
[Serializable]
public class table_soul_skill_passive : HKDataModelInterface
{
    public int id;

    /// <summary>
    /// 所属系统 (HKCustomDefine.数值成长系统)
    /// </summary>
    public int soul_type;

    /// <summary>
    /// 技能等级
    /// </summary>
    public int level;

    /// <summary>
    /// 开启所需阶数
    /// </summary>
    public int open_stage;

    public string name_i18n;

    public string icon;

    public string desc_i18n;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
