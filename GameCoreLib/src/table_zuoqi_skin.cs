using System;

/// <summary>
/// One row of the zuoqi_skin table. Rows sharing a type form a series ordered by star. Several
/// stars may share one avatar_id, which the manager treats as one appearance.
/// </summary>
[Serializable]
public class table_zuoqi_skin : HKDataModelInterface
{
    /// <summary>
    /// ID
    /// </summary>
    public int id;

    /// <summary>
    /// 品阶
    /// </summary>
    public int star;

    /// <summary>
    /// 战魂进阶碎片 ID
    /// </summary>
    public int up_star_item_id;

    /// <summary>
    /// 战魂进阶碎片 数量
    /// </summary>
    public int up_star_item_num;

    /// <summary>
    /// 消耗内容1
    /// </summary>
    public int up_star_item_id_1;

    /// <summary>
    /// 数量1
    /// </summary>
    public int up_star_item_num_1;

    public int hp;

    public float atk;
    public float def;
    public float hurt_up;
    public float hurt_down;

    /// <summary>
    /// 模型ID
    /// </summary>
    public int avatar_id;

    /// <summary>
    /// 皮肤类型
    /// </summary>
    public int type;

    /// <summary>
    /// 坐骑或战魂类型（1，坐骑。2，战魂。）
    /// </summary>
    public int skin_type;

    /// <summary>
    /// 元素属性类型（1，火。2，冰。3，毒。4，圣。5，雷。6，风。）
    /// </summary>
    public int element_type;

    /// <summary>
    /// 初始元素属性类型（1，火。2，冰。3，毒。4，圣。5，雷。6，风。）
    /// </summary>
    public int element_type_start;

    /// <summary>
    /// 基础火抗属性
    /// </summary>
    public int fire_add;

    /// <summary>
    /// 基础火穿属性
    /// </summary>
    public int fire_red;

    /// <summary>
    /// 基础冰抗属性
    /// </summary>
    public int ice_add;

    /// <summary>
    /// 基础冰穿属性
    /// </summary>
    public int ice_red;

    /// <summary>
    /// 基础毒抗属性
    /// </summary>
    public int postion_add;

    /// <summary>
    /// 基础毒穿属性
    /// </summary>
    public int postion_red;

    /// <summary>
    /// 基础圣抗属性
    /// </summary>
    public int light_add;

    /// <summary>
    /// 基础圣穿属性
    /// </summary>
    public int light_red;

    /// <summary>
    /// 基础雷抗属性
    /// </summary>
    public int thunder_add;

    /// <summary>
    /// 基础雷穿属性
    /// </summary>
    public int thunder_red;

    /// <summary>
    /// 基础风抗属性
    /// </summary>
    public int wind_add;

    /// <summary>
    /// 基础风穿属性
    /// </summary>
    public int wind_red;

    /// <summary>
    /// 开服第几天开放(0代表无限制)
    /// </summary>
    public int server_open_day;

    /// <summary>
    /// Always returns false, whatever field name or value is passed.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
