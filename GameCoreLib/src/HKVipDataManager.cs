using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Rows of the VIP table by level: thresholds, gifts, purchase limits and the gift's preview model.
/// </summary>
[DataManager("vip")]
public class HKVipDataManager : DataBaseManager<HKVipDataManager, table_vip>
{
    public List<table_vip> GetAllDatas()
    {
        return rawDatas;
    }

    /// <summary>The row of the hero's current VIP level (null before the hero exists).</summary>
    public table_vip HeroModel
    {
        get
        {
            var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            return hero == null ? null : GetVipModelByLevel(hero.Data.VipLevel);
        }
    }

    public table_vip GetVipModelByLevel(int _level)
    {
        table_vip row = rawDatas.Find(_d => _d.vip_level == _level);
        // The privilege page reads DayRewards/VipDes straight from this row.
        GetRewardByData(row);
        return row;
    }

    public int GetMaxVipLevel()
    {
        int max = 0;
        foreach (var row in rawDatas)
        {
            if (row.vip_level > max) max = row.vip_level;
        }
        return max;
    }

    /// <summary>Rows flagged as weekly packs, in level order.</summary>
    public List<table_vip> GetWeakPackDatas()
    {
        var list = rawDatas.FindAll(_d => _d.week_pack != 0);
        list.Sort((_a, _b) => _a.vip_level.CompareTo(_b.vip_level));
        return list;
    }

    /// <summary>Fills the row's Rewards, DayRewards and VipDes from its columns (once).</summary>
    public void GetRewardByData(table_vip _data)
    {
        if (_data == null) return;
        if (_data.Rewards.Count == 0) ParseRewards(_data.gift_items, _data.Rewards);
        if (_data.DayRewards.Count == 0) ParseRewards(_data.day_reward_items, _data.DayRewards);
        if (_data.VipDes.Count == 0 && !string.IsNullOrEmpty(_data.vip_des_i18n))
        {
            _data.VipDes.AddRange(_data.vip_des_i18n.Split('&'));
        }
    }

    /// <summary>"itemId#num#occ&..." into reward items; an occ other than 0 keeps only the hero's.</summary>
    static void ParseRewards(string _text, List<RewardItem> _into)
    {
        if (string.IsNullOrEmpty(_text)) return;
        int heroOcc = HeroOccupation();
        foreach (var part in _text.Split('&'))
        {
            string[] f = part.Split('#');
            int id, num, occ = 0;
            if (f.Length < 2 || !int.TryParse(f[0], out id) || !int.TryParse(f[1], out num)) continue;
            if (f.Length > 2) int.TryParse(f[2], out occ);
            if (occ != 0 && heroOcc != 0 && occ != heroOcc) continue;
            _into.Add(new RewardItem(id, num) { occ = occ });
        }
    }

    /// <summary>The purchase limit of one kind at the hero's current VIP level (0 without a row).</summary>
    public int GetBuyMaxTimeByCurrLevel(HKBuySpConfirmUI.styleTypeDefine _type)
    {
        table_vip row = HeroModel;
        return row == null ? 0 : GetBuyCount(row, _type);
    }

    /// <summary>
    /// The first higher VIP level whose limit of this kind is above the current one, with that
    /// limit; null (and 0) when no higher level raises it.
    /// </summary>
    public table_vip GetNextBuyTimeByType(HKBuySpConfirmUI.styleTypeDefine _type, out int _maxBuyTime)
    {
        _maxBuyTime = 0;
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        int level = hero == null ? 0 : hero.Data.VipLevel;
        int current = GetBuyMaxTimeByCurrLevel(_type);
        foreach (var row in SortedAbove(level))
        {
            int count = GetBuyCount(row, _type);
            if (count > current)
            {
                _maxBuyTime = count;
                return row;
            }
        }
        return null;
    }

    /// <summary>
    /// The first VIP level above _level that raises the strengthen stone (_kind 1) or strengthen
    /// star (_kind 2) limit; null when none does.
    /// </summary>
    public table_vip GetNextShiLianCountByLevel(int _level, int _kind)
    {
        table_vip currentRow = GetVipModelByLevel(_level);
        int current = currentRow == null ? 0 : ShiLianCount(currentRow, _kind);
        foreach (var row in SortedAbove(_level))
        {
            if (ShiLianCount(row, _kind) > current) return row;
        }
        return null;
    }

    static int ShiLianCount(table_vip _row, int _kind)
    {
        return _kind == 1 ? _row.count_strengthen_stone : _row.count_strengthen_star;
    }

    List<table_vip> SortedAbove(int _level)
    {
        var list = rawDatas.FindAll(_d => _d.vip_level > _level);
        list.Sort((_a, _b) => _a.vip_level.CompareTo(_b.vip_level));
        return list;
    }

    static int GetBuyCount(table_vip _row, HKBuySpConfirmUI.styleTypeDefine _type)
    {
        switch (_type)
        {
            case HKBuySpConfirmUI.styleTypeDefine.Dice: return _row.count_dice_buy;
            case HKBuySpConfirmUI.styleTypeDefine.ShiLian: return _row.count_shilian_buy;
            case HKBuySpConfirmUI.styleTypeDefine.Sp: return _row.count_sp_buy;
            case HKBuySpConfirmUI.styleTypeDefine.GuildBoss: return _row.count_guildboss_buy;
            case HKBuySpConfirmUI.styleTypeDefine.PVPVigor: return _row.count_pvpvigor_buy;
            case HKBuySpConfirmUI.styleTypeDefine.SkillPoint: return _row.count_skillpoint_buy;
            case HKBuySpConfirmUI.styleTypeDefine.Gold: return _row.count_gold_buy;
            case HKBuySpConfirmUI.styleTypeDefine.GuildBossRelive: return _row.count_guildboss_relive_buy;
            case HKBuySpConfirmUI.styleTypeDefine.MoRi: return _row.count_mishi_buy;
            case HKBuySpConfirmUI.styleTypeDefine.Rift: return _row.count_rift_buy;
            case HKBuySpConfirmUI.styleTypeDefine.LadderFightCount: return _row.count_ladder_fight_buy;
            case HKBuySpConfirmUI.styleTypeDefine.Dungeon_match: return _row.count_dungeon_match_buy;
            case HKBuySpConfirmUI.styleTypeDefine.pvp: return _row.count_pvp_buy;
            case HKBuySpConfirmUI.styleTypeDefine.SaoDangQuan: return _row.count_saodangquan_buy;
            case HKBuySpConfirmUI.styleTypeDefine.TanLanCaveNum: return _row.count_tanlancave_buy;
            case HKBuySpConfirmUI.styleTypeDefine.RiftInfernal: return _row.count_rift_infernal_buy;
            case HKBuySpConfirmUI.styleTypeDefine.Dungeon_refreshMatch: return _row.count_dungeon_refresh_buy;
            case HKBuySpConfirmUI.styleTypeDefine.cailiao: return _row.count_cailiao_buy;
            case HKBuySpConfirmUI.styleTypeDefine.RiftNoble: return _row.count_rift_noble_buy;
            case HKBuySpConfirmUI.styleTypeDefine.ShenZhuang: return _row.count_shenzhuang_buy;
            default: return 0;
        }
    }

    // ---- gift preview (gift_items_avater holds one entry per occupation, '|'-separated, in
    // occupation order; one entry serves every occupation. Format is a guess.) ----

    public string GetModelAvaterByOcc(table_vip _data)
    {
        return _data == null ? string.Empty : PickByOcc(_data.gift_items_avater);
    }

    public List<table_item_model> GetFashionItemByOcc(table_vip _data)
    {
        return FashionItems(_data == null ? null : _data.gift_items_avater);
    }

    public int GetShenBingIdByOcc(table_vip _data)
    {
        return ParseInt(_data == null ? null : PickByOcc(_data.gift_items_avater));
    }

    public Vector3 SetVipModelPos(table_vip _data)
    {
        return ParseVector(_data == null ? null : _data.model_pos, Vector3.zero);
    }

    public Vector3 SetVipModelRot(table_vip _data)
    {
        return ParseVector(_data == null ? null : _data.model_rot, Vector3.zero);
    }

    public float SetVipModelScale(table_vip _data)
    {
        return _data == null || _data.model_scale <= 0 ? 1f : _data.model_scale;
    }

    /// <summary>The hero's occupation, 0 before the hero exists.</summary>
    public static int HeroOccupation()
    {
        var hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        return hero == null || hero.Data == null ? 0 : hero.Data.occupation;
    }

    /// <summary>The entry of a '|'-separated per-occupation list for the hero's occupation.</summary>
    public static string PickByOcc(string _perOcc)
    {
        if (string.IsNullOrEmpty(_perOcc)) return string.Empty;
        string[] parts = _perOcc.Split('|');
        int index = HeroOccupation() - 1;
        if (parts.Length == 1 || index < 0 || index >= parts.Length) return parts[0];
        return parts[index];
    }

    /// <summary>The fashion items ("id#id#...") of the hero's occupation entry.</summary>
    public static List<table_item_model> FashionItems(string _perOcc)
    {
        return DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().GetItemDataByIds(PickByOcc(_perOcc));
    }

    public static int ParseInt(string _s)
    {
        int v;
        return int.TryParse(_s, out v) ? v : 0;
    }

    /// <summary>"x,y,z" into a vector; the fallback when the text is empty or malformed.</summary>
    public static Vector3 ParseVector(string _s, Vector3 _fallback)
    {
        if (string.IsNullOrEmpty(_s)) return _fallback;
        string[] f = _s.Split(',');
        float x, y, z;
        if (f.Length != 3
            || !float.TryParse(f[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x)
            || !float.TryParse(f[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out y)
            || !float.TryParse(f[2], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out z))
        {
            return _fallback;
        }
        return new Vector3(x, y, z);
    }
}
