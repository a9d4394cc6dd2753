

[global::System.Serializable]
public class table_lianyu_tower_team_type : HKDataModelInterface
{
    public byte tower_team_type; //团类型Id
    public string name; //团名
    public string name_i18n;
    public byte time_type;  //每组敌人时间类型：0 秒计算 1 回合计算
    public int time_second;  //秒数
    public byte is_mopp;  //是否需要清理场上怪物  0 否 1 是
    public byte day_count;    //每日开启次数  到boss团时如果没有剩余次数可以直接结算结束
    public int model_id;  //魔塔模型Id
    public byte tower_team_type_group;  //团类型组
    public byte element_type;   //属性类型  0 : 全 1: 火 2: 水 3: 木 4: 金 5: 土


    public table_lianyu_tower_team_type() : base()
    {
    }

    /// <summary>
    /// Returns false for every field name and value, so no renamed field of this row is mapped.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {

        return false;
    }

}
