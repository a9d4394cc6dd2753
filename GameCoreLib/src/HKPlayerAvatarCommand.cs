/*
 * Builds HKPlayerAvatarVo snapshots of a player's look, either from the reply stream in a fixed
 * field order or from a live HKPlayerL's sprite data. Assigning avatar_ids or fashion_ids runs the
 * Vo's setters, which turn the id strings into item models. Each source therefore fills those
 * lists as a side effect.
 */
using System;
using UnityEngine;
using ElnoDex;
using VelbeLio;

public class HKPlayerAvatarCommand
{

    public static HKPlayerAvatarVo parseSingleInfo()
    {
        HKPlayerAvatarVo vo = new HKPlayerAvatarVo();
        vo.id = HKNetWorkMessageBack.ReadInt();
        vo.name_i18n = HKNetWorkMessageBack.ReadString();
        vo.occ_id = HKNetWorkMessageBack.ReadByte();
        vo.level = HKNetWorkMessageBack.ReadShort();
        vo.avatar_ids = HKNetWorkMessageBack.ReadString();
        // '#' separators become commas. The setter parses again on this second assignment, and the
        // list from the replaced string is the one kept.
        if (vo.avatar_ids.IndexOf("#") != -1)
        {
            vo.avatar_ids = vo.avatar_ids.Replace('#', ',');
        }
        vo.fashion_ids = HKNetWorkMessageBack.ReadString();
        vo.epic_weapon_id = HKNetWorkMessageBack.ReadInt();
        vo.gem_level = HKNetWorkMessageBack.ReadInt();
        vo.wing_id = HKNetWorkMessageBack.ReadInt();
        vo.wing_grid_id = HKNetWorkMessageBack.ReadByte();
        vo.power = HKNetWorkMessageBack.ReadLong();
        vo.title_id = HKNetWorkMessageBack.ReadInt();
        vo.peerage_level = HKNetWorkMessageBack.ReadInt();
        vo.vip_level = HKNetWorkMessageBack.ReadByte();
        vo.guild_name = HKNetWorkMessageBack.ReadString();

        string s = "Avatar Info =======\n " + vo.ToString();

        HKDebug.Log(s);
        return vo;
    }

    /** 解析信息*/
    public static HKPlayerAvatarVo parseSingleInfo(ref HKSpriteData spriteData)
    {
        // Reads a record, then copies it into the caller's sprite data; CopeInfoToSpriteData
        // copies everything except the title and guild name.
        HKPlayerAvatarVo vo = parseSingleInfo();
        vo.CopeInfoToSpriteData(ref spriteData);
        return vo;
    }


    public static HKPlayerAvatarVo GetPlayerAvatarVoByHKPlayerl(HKPlayerL _spritel)
    {
        // A null sprite gives null, with nothing read or built.
        if (null == _spritel)
            return null;


        HKPlayerAvatarVo vo = new HKPlayerAvatarVo();

        HKSpriteData info = _spritel.Data;

        vo.id = info.id;
        vo.name_i18n = info.m_name_i18n;
        vo.occ_id = info.occupation;
        vo.level = info.level;
        vo.avatar_ids = info.avatarid;
        vo.fashion_ids = info.fashion;
        vo.epic_weapon_id = info.DeityWeapon;
        vo.gem_level = info.GemLevel;
        vo.wing_id = info.WingId;
        vo.wing_grid_id = info.WingGridIndex;
        vo.power = info.power;
        vo.peerage_level = info.PeeragLevel;
        vo.vip_level = info.VipLevel;
        // For the local hero, title and guild come from the title and guild managers rather than
        // from the sprite.
        if (_spritel is HKHeroL)
        {
            vo.title_id = HKSingletonMonoBehaviour<HKTitleNetDataManager>.GetInstance().GetShowTitle();
            vo.guild_name = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildName;
        }
        else
        {
            vo.title_id = _spritel.TitleId;
            vo.guild_name = _spritel.GuildName;
        }
        return vo;
    }
}
