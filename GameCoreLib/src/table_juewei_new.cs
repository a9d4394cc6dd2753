using LitJson;
using System.Collections.Generic;

/// <summary>
/// 爵位数据  新
/// </summary>
[System.Serializable]
public class table_juewei_new
{
    /// <summary>
    /// 爵位身份的等级
    /// </summary>
    public int level;

    /// <summary>
    /// 爵位名称
    /// </summary>
    public string name;

    /// <summary>
    /// 爵位名称国际化编码
    /// </summary>
    public string name_i18n;

    /// <summary>
    /// 升级爵位需求的爵位忠诚度
    /// </summary>
    public int level_integral;

    /// <summary>
    /// 每日奖励的金币
    /// </summary>
    public int daily_reward_gold;

    /// <summary>
    /// 每日奖励的爵位玩家币数量
    /// </summary>
    public int daily_reward_coin_juewei;

    /// <summary>
    /// 爵位属性加成 类型#数量|类型#数量
    /// </summary>
    public string propertys;

    /// <summary>
    /// 爵位图标
    /// </summary>
    public string icon;

    /// <summary>
    /// 爵位属性集合
    /// </summary>
    public System.Collections.Generic.List<int> PropertiesList
    {
        get
        {
            return propertiesList;
        }
    }

    /// <summary>
    /// Flat list built by HKJueweiNewManager, where "1#50|2#30" becomes [1, 50, 2, 30]. Types sit
    /// at even indexes and each value sits at the next odd index.
    /// </summary>
    private List<int> propertiesList = new List<int>();
}
