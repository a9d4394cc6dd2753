/*
 * Holds one trial skill's texts, timings and param as loaded, and turns the '|'-separated
 * clear_cd_diamond prices into a list of ints the first time skillClearCDDaimonds is read;
 * CompatibleLocalFiled always returns false.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 试炼之地的技能
/// </summary>
[Serializable]
public class table_shilian_skill : HKDataModelInterface
{
    public int id;
    public string skill_name_i18n;
    public string skill_des_i18n;
    /// <summary>
    /// 释放技能时给玩家的提示
    /// </summary>
    public string skill_tips_i18n;
    public string icon;
    /// <summary>
    /// 冷却时间(秒)
    /// </summary>
    public int cool_time;
    public int param;
    /// <summary>
    /// 持续时间(秒)
    /// </summary>
    public int continued_time;
    /// <summary>
    /// 用钻石清除冷却的价格，按第几次用排列，以'|'分隔；空表示不能清除
    /// </summary>
    public string clear_cd_diamond;

    private List<int> skillClearCDDaimondList;

    /// <summary>
    /// 第n次用钻石清除冷却的价格
    /// </summary>
    public List<int> skillClearCDDaimonds
    {
        get
        {
            // Built once and cached, so later changes to clear_cd_diamond are not seen; null or
            // empty text gives an empty list.
            if (skillClearCDDaimondList == null)
            {
                skillClearCDDaimondList = new List<int>();
                if (!string.IsNullOrEmpty(clear_cd_diamond))
                {
                    foreach (string s in clear_cd_diamond.Split('|'))
                    {
                        int price;
                        // Entries that are not whole numbers are dropped rather than thrown on,
                        // which moves later prices up: "10|x|30" gives [10, 30], so 30 becomes the
                        // second use's price.
                        if (int.TryParse(s, out price))
                        {
                            skillClearCDDaimondList.Add(price);
                        }
                    }
                }
            }
            return skillClearCDDaimondList;
        }
    }

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
