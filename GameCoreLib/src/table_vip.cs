using System;
using System.Collections.Generic;

/// <summary>
/// One VIP level: its threshold, gifts and discounts.
/// </summary>
[Serializable]
public class table_vip : HKDataModelInterface
{
    public int id;
    public int vip_level;
    public int recharge_value_min;
    public int avatar_type;
    public string gift_items_avater;
    public int gift_original_diamond;
    public int gift_price_diamond;
    public float lottery_gold_reduce_percent_equip;
    public float lottery_gold_reduce_percent_mercen;
    public float lottery_gold_reduce_percent_wing;
    public float lottery_v8_discount;

    // Gift and daily reward item lists, "itemId#num#occ&itemId#num#occ" like the other reward
    // columns (occ 0 = every occupation); HKVipDataManager.GetRewardByData fills Rewards/DayRewards.
    public string gift_items;
    public string day_reward_items;
    // Privilege lines shown on the privilege page, '&'-separated (column name is a guess).
    public string vip_des_i18n;
    // How the gift is shown (see avatar_type): model/fashion/weapon per occupation.
    public string model_pos;
    public string model_rot;
    public float model_scale = 1f;
    // Weekly pack flag: rows with a non-zero value are the weekly packs.
    public int week_pack;

    // Purchase limits at this VIP level, one column per HKBuySpConfirmUI.styleTypeDefine kind
    // (column names are a guess made from the enum; count_mishi_buy is read by HKBuySpConfirmUI).
    public int count_dice_buy;
    public int count_shilian_buy;
    public int count_sp_buy;
    public int count_guildboss_buy;
    public int count_pvpvigor_buy;
    public int count_skillpoint_buy;
    public int count_gold_buy;
    public int count_guildboss_relive_buy;
    public int count_mishi_buy;
    public int count_rift_buy;
    public int count_ladder_fight_buy;
    public int count_dungeon_match_buy;
    public int count_pvp_buy;
    public int count_saodangquan_buy;
    public int count_tanlancave_buy;
    public int count_rift_infernal_buy;
    public int count_dungeon_refresh_buy;
    public int count_cailiao_buy;
    public int count_rift_noble_buy;
    public int count_shenzhuang_buy;
    // Strengthen stone / star purchase limits (HKVIPDataController kinds 1 and 2).
    public int count_strengthen_stone;
    public int count_strengthen_star;

    [NonSerialized] public List<RewardItem> Rewards = new List<RewardItem>();
    [NonSerialized] public List<RewardItem> DayRewards = new List<RewardItem>();
    [NonSerialized] public List<string> VipDes = new List<string>();

    public bool CompatibleLocalFiled(string _filedName, object _fieldValue)
    {
        return false;
    }
}
