using System;

/// <summary>
/// 公会Boss配置:每章若干关，每关一行
/// </summary>
[Serializable]
public class table_guild_boss_config : HKDataModelInterface
{
    public int id;
    public int chapter_id;
    public string chapter_name_i18n;
    /// <summary>
    /// 章内的关卡序号
    /// </summary>
    public int level_id;
    public int monster_model_id;
    /// <summary>
    /// 奖励(物品id#数量|...)
    /// </summary>
    public string reward_items;
    public string ui_postion;
    public string ui_angle;
    public float ui_scale;
    /// <summary>
    /// Position and scale of the boss model in the boss list ("x#y#z" and a scale), beside the
    /// detail view's ui_postion/ui_scale.
    /// </summary>
    public string ui_list_postion;
    public float ui_list_scale;

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
