/// <summary>
/// The game's tuning values (limits, costs, times), one static field each, named as in the game's
/// parameter table; HKGameParamManager sets them when the tables load. A field the table does not
/// name stays 0, false or empty.
/// </summary>
public static class HKGameParam
{
    /// <summary>
    /// These are plain static fields with no accessor or lock. Every reader sees the same single
    /// copy, a read before the tables load gets the field's default, and any code can overwrite a
    /// value at run time.
    /// </summary>
    public static int buy_growFund_costDiamond;
    public static int buy_growFund_limitLevel;
    public static int day_rebate_count;
    public static int destinyDiamondNum;
    public static int destinyVIPNum;
    public static int destinyVipLevel;
    public static int equip_refine_level_min;
    public static int gmc_tired_value;
    public static int guild_boss_reward_rank_1;
    public static int guild_boss_reward_rank_2;
    public static int guild_boss_reward_rank_3;
    public static int guild_day_exp_max;
    public static int guild_offline_minute_res;
    public static int guild_worship_fhz;
    public static int guild_worship_hz;
    public static int gvoice_time_limit;
    public static int instance_reborm_diamond;
    public static int jingjichang_day_enter_num;
    public static int juewei_shop_update_time;
    public static int lxlz_level_diff_value;
    public static int lxlz_level_diff_value_dy;
    public static int lxlz_level_diff_value_vip;
    public static int lxlz_pkmodel;
    public static int onlineminutebase;
    public static int onlineminutesp;
    public static int pvp1v1NeedVigor;
    public static int pvp_buylive_diamond;
    public static int receive_growFund_extraLevel;
    public static int relive_dur_time;
    public static int rmb_exchange_diamond;
    public static int role_change_name_diamond;
    public static int season_max_level;
    public static int shilian_day_free_Enter_count;
    public static int social_blacklist_limit;
    public static int social_friend_limit;
    public static int syzz_max_coin;
    public static int team_add_2;
    public static int team_add_3;
    public static int tianti_quick_power;
    public static int time_countdown_return;
    public static int tlys_effect_count;
    public static int turned_cool_time;
    public static int wealEatMeatExp;
    public static int wing_level_rate_limit;
    public static int world_chat_level_limit;
    public static int wzfz_relive_count;

    public static float destinyGoldNum;
    public static float fireStateAddDef;
    public static float sgmy_radius;
    public static float turned_lv1_time;

    public static bool has_cdkey;
    public static bool isIosTiShen;

    /// <summary>
    /// The string fields are the only ones with an explicit initializer; string.Empty stops them
    /// from starting as null, which a string field without one would.
    /// </summary>
    public static string actvity_loading_img = string.Empty;
    public static string hunt_kill_open_time = string.Empty;
    public static string open_recommend_win = string.Empty;
}
