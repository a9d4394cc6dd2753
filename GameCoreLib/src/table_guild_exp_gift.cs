using System;

/// <summary>
/// 公会祭坛的经验宝箱
/// </summary>
[Serializable]
public class table_guild_exp_gift : HKDataModelInterface
{
    public int id;
    public string name_box_i18n;
    /// <summary>
    /// 开启要的祭坛进度
    /// </summary>
    public int need_value;
    /// <summary>
    /// 宝箱里的物品
    /// </summary>
    public string add_goods;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
