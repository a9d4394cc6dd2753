using LitJson;
using System.Collections.Generic;

/// <summary>
/// 爵位数据
/// </summary>
[System.Serializable]
public class table_juewei : HKDataModelInterface
{
    // 爵位等级
    public int level;

    // 爵位名称
    public string name;

    // 爵位名称国际化
    public string name_i18n;

    // 需要下忠诚值
    public int need_integral;

    // 每日消耗金币
    public int day_consume;

    // 每日奖励金币 所处爵位所在的等级
    public int reward_gold;

    // 每日聚义堂奖励
    public int reward_pvp;

    // 每日奖励荣誉值
    public int reward_honor;

    // 成长属性 耐久
    public int add_hp;

    // 成长属性 攻击
    public int add_attack;

    // 成长属性 防御
    public int add_defence;

    // 成长属性 出手时间
    public int add_turned_time;

    // 成长属性 暴击
    public int add_crit;

    // 成长属性 抗暴
    public int add_crit_resistance;

    // 成长属性 暴击伤害
    public int add_crit_magnification;

    // 成长属性 韧性
    public int add_crit_magnification_reduction;

    // 成长属性 火抗
    public int add_fire;

    // 成长属性 雷抗
    public int add_thunder;

    // 成长属性 毒抗
    public int add_poison;

    // 成长属性 光抗
    public int add_light;

    // 成长属性 冰抗
    public int add_ice;

    // 成长属性 风速
    public int add_wind;

    /// <summary>
    /// Nothing in this class fills the dictionary. Key 1 holds this level's required loyalty, per
    /// the summary below.
    /// </summary>
    private Dictionary<int, int> propertiesDict = new Dictionary<int, int>();

    /// <summary>
    /// 成长属性字典
    /// 由于属性可以相加，根据属性的key值,可以用该字典做加减法;
    /// 其中key==1,代表的是本次下忠诚值。
    /// </summary>
    public Dictionary<int, int> PropertiesDict
    {
        // Getter only, so the instance cannot be replaced. Its contents are shared and can be
        // changed by any caller.
        get 
        {
            return propertiesDict;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
