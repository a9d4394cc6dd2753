using System;

/// <summary>
/// One row of the zuoqi_model table. The manager groups rows by stage and orders them by id and
/// level.
/// </summary>
[Serializable]
public class table_zuoqi_model : HKDataModelInterface
{
    /// <summary>
    /// 角色升级模型
    /// </summary>
    public int id;

    /// <summary>
    /// 阶
    /// </summary>
    public int stage;

    /// <summary>
    /// 外表等级
    /// </summary>
    public int level;

    /// <summary>
    /// 生命
    /// </summary>
    public int hp;

    /// <summary>
    /// 攻击力
    /// </summary>
    public float atk;

    /// <summary>
    /// 防御
    /// </summary>
    public float def;

    /// <summary>
    /// 增加伤害上限（万分比）
    /// </summary>
    public float hurt_up;

    /// <summary>
    /// 减少伤害上线
    /// </summary>
    public float hurt_down;

    /// <summary>
    /// 升级所需经验
    /// </summary>
    public int up_level_exp;

    /// <summary>
    /// 外表ID
    /// </summary>
    public int avatar_id;

    /// <summary>
    /// 升阶消耗材料
    /// </summary>
    public int need_item;

    /// <summary>
    /// 升阶需求材料数量
    /// </summary>
    public int need_item_num;

    /// <summary>
    /// 升星 消耗材料
    /// </summary>
    public int need_item_stage;

    /// <summary>
    /// 升星需求材料数量
    /// </summary>
    public int need_item_num_stage;

    /// <summary>
    /// Always returns false, whatever field name or value is passed.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
