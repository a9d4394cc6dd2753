/*
 * Holds one leaderboard row for any ranking type, with one field per ranking metric. Only the
 * fields relevant to rankType are expected to carry meaning. Fields prefixed unuse_ are grouped
 * with those between the old-data banners.
 */
using UnityEngine;

public class HKRankingListData_New
{
    public HKRankingListDefine.Type rankType;
    public int Id;
    public int job;
    public int rankNum;
    public string name;
    public int vipLevel;
    public bool onLine;
    public int level;
    /// <summary>
    /// power, shengwuPower, xuetongPower and FaguanPowerValue are long, while most other scores are
    /// int.
    /// </summary>
    public long power;
    public int mercenId;
    public int mercenStar;
    public int mercenPower;
    public int unuse_mercentLevel;
    public int guildIconId;
    public string guildName;
    public int guildLevel;
    public string unuse_guilderName;
    public int floorNum;
    public int tongguanTime;
    public int seasonJifen;
    public int turnedPower;
    public int wingPower;
    public int zuoqiPower;
    public int jueweiJifen;
    public int equipPower;

    //==========================================旧的数据========================
    // 试炼
    public bool unuse_isShiLian;
    public int unuse_rankingValue;

    /// <summary>
    /// shilianModelId is the one field between the banners without the unuse_ prefix.
    /// </summary>
    public int shilianModelId;

    // 狩猎
    public int unuse_huntKillLevel;
    public int unuse_huntKillNum;
    public int unuse_huntIntegral;

    // 大乱斗
    public int unuse_palyerLv;

    // 遭遇战
    public int unuse_taiTanJiFen;
    public int unuse_taiTanEnterNum;

    // 目标
    public int unuse_MuBiaoAwardType;

    public long shengwuPower;

    // 血统战力
    public long xuetongPower;

    /// <summary>
    /// chongzhiAmount is the only float value in the row.
    /// </summary>
    public float chongzhiAmount;

    // 法官战力值
    public long FaguanPowerValue;

    // 神运积分
    public int ShenyunJifen;

    // 消费积分
    public int XiaofeiValue;

    //==========================================旧的数据========================
    public table_time_fam_jifen_reward unuse_JifenItem = new table_time_fam_jifen_reward();
}
