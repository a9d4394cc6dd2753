/*
 * Holds one player's appearance and stats. The two id-string properties keep the raw text and
 * parse it into item model lists, which GetEquips merges. CopeInfoToSpriteData writes the values
 * back into sprite data.
 */
using System.Collections.Generic;
using ElnoDex;

/** 穿戴VO对象*/
public class HKPlayerAvatarVo
{

    public int id;

    /** 玩家等级*/
    public int level;

    public long power;

    /** 玩家名称*/
    public string name_i18n;

    public int occ_id;

    public int vip_level;

    public int gem_level;

    public int title_id;

    public int wing_id;

    public int wing_grid_id;

    public int peerage_level;

    private string raw_avatar_ids;

    private string raw_fashion_ids;

    /// <summary>
    /// Each assignment replaces equips with a fresh parse of the new string.
    /// </summary>
    public string avatar_ids
    {
        get { return raw_avatar_ids; }
        set
        {
            raw_avatar_ids = value;
            equips = CommonTools.ParseAvatar(raw_avatar_ids);
        }
    }

    public string fashion_ids
    {
        get { return raw_fashion_ids; }
        // Each assignment adds the parsed fashion models to fashions without clearing it, so
        // repeated assignments accumulate entries.
        set
        {
            raw_fashion_ids = value;
            HKFashionEquipVo head = null;
            HKFashionEquipVo body = null;
            HKFashionEquipVo weapon = null;
            List<HKFashionEquipVo> equips = CommonTools.GetFashionEquip(raw_fashion_ids, out head, out body, out weapon);
            for (int i = 0; i < equips.Count; i++)
            {
                fashions.Add(equips[i].GetEquipModel());
            }
        }
    }

    public int epic_weapon_id;

    public string guild_name;

    public List<table_item_model> equips = new List<table_item_model>();

    public List<table_item_model> fashions = new List<table_item_model>();

    public List<table_item_model> GetEquips()
    {
        // The replacement step works on this merged copy, not on the equips or fashions fields.
        List<table_item_model> avaters = new List<table_item_model>(equips);
        avaters.AddRange(fashions);

        DataBaseManager<HKItemDataManager, table_item_model>.GetInstance().ReplaceFashionEquip(ref avaters);

        return avaters;
    }


    /** 保存信息*/
    public void CopeInfoToSpriteData(ref HKSpriteData spriteData)
    {
        spriteData.id = id;
        spriteData.m_name_i18n = name_i18n;
        spriteData.occupation = occ_id;
        // Level narrows to short and StrengthenLevel is always reset to 0; title_id and guild_name
        // are not copied.
        spriteData.level = (short)level;
        spriteData.avatarid = avatar_ids;
        spriteData.GemLevel = gem_level;
        spriteData.StrengthenLevel = 0;
        spriteData.fashion = fashion_ids;
        spriteData.VipLevel = vip_level;
        spriteData.WingId = wing_id;
        spriteData.WingGridIndex = wing_grid_id;
        spriteData.power = power;
        spriteData.PeeragLevel = peerage_level;
        spriteData.DeityWeapon = epic_weapon_id;

    }

    /// <summary>
    /// Reports only the raw avatar id string, which parseSingleInfo logs.
    /// </summary>
    public override string ToString()
    {
        string s = string.Format("avatar_ids = {0} ", avatar_ids);
        return s;
    }
}
