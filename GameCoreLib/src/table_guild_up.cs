/*
 * One guild_up row for a guild level. The six position_N_number fields are copied by
 * HKGuildUpManager into PlaceMaxNumDic under keys 0 to 5, so callers can ask for a limit by
 * position index. The other fields are plain values for that level.
 */
using System;
using System.Collections.Generic;
using XLua;

[Hotfix]
[Serializable]
public class table_guild_up : HKDataModelInterface {
    public int level;
    public int position_0_number;
    public int position_1_number;
    public int position_2_number;
    public int position_3_number;
    public int position_4_number;
    public int position_5_number;
    public int max_member_number;
    public int next_level_exp;
    public int donate_day_count;
    public int donate_gold_number;
    public int donate_diamond1_number;
    public int donate_diamond2_number;
    public int donate_gold_guild_add_exp;
    public int donate_gold_guild_add_jitian;
    public int donate_gold_role_add_gongxian;
    public int donate_gold_role_add_week;
    public int donate_diamond1_guild_add_exp;
    public int donate_diamond1_guild_add_jitian;
    public int donate_diamond1_role_add_gongxian;
    public int donate_diamond1_role_add_week;
    public int donate_diamond2_guild_add_exp;
    public int donate_diamond2_guild_add_jitian;
    public int donate_diamond2_role_add_gongxian;
    public int donate_diamond2_role_add_week;
    public int guild_keji_level_max;

    /// <summary>
    /// Stays empty until HKGuildUpManager fills it while loading, and a caller can swap it out
    /// through the setter.
    /// </summary>
    private Dictionary<int,int> placeMaxNumDic = new Dictionary<int, int>();
    public Dictionary<int, int> PlaceMaxNumDic
    {
        get { return placeMaxNumDic; }
        set { placeMaxNumDic = value; }
    }

    /// <summary>
    /// No field name is handled as a local override.
    /// </summary>
    public bool CompatibleLocalFiled(string _filedName, object _fieldValue) {
        return false;
    }
}
