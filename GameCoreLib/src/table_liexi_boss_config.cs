

/// <summary>
/// Holds one serializable row of boss settings as public fields that callers read and write
/// directly; the empty constructor leaves every field at its default of zero or null.
/// </summary>
[global::System.Serializable]
public class table_liexi_boss_config : HKDataModelInterface
{
    public int id;    //BossID
    public int type;    //Boss类型(10为雪人广场公共BOSS)
    public int diff;    //难度类型：0表示普通，1表示噩梦
    public int monster_model_id;  //Boss怪物模型ID
    public int level_limit;    //战胜等级限制(开启该BOSS的等级限制)
    public string reward_items;   //击杀Boss奖励(key：物品id，value：数量)
    public int scene_id;  //场景Id
    public string ui_postion;   //UI模型位置
    public string ui_angle;    //UI模型角度
    public int ui_scale;   //UI模型缩放%
    public int monster_relive_time;   //怪物复活时间
    public string reward_vip;    //奖励VIP
    public int reward_vip_level;  //vip等级
    public int power_recommond;  //战力建议
    public string reward_attack_last;  //最后一击
    


    public table_liexi_boss_config() : base()
    {
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {

        // Returns false for every field name and value, including null, so this check never
        // accepts any field.
        return false;
    }

}
