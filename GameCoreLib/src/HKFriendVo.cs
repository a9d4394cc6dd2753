/*
 * Holds one friend's display data as plain public fields. GetEquips builds a temporary
 * HKPlayerAvatarVo from the avatar and fashion strings to produce the appearance list.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 好友列表里的一个玩家
/// </summary>
public class HKFriendVo
{
    /// <summary>
    /// 好友界面的页签；没有文件用到具体成员
    /// </summary>
    public enum Tab_Style
    {
    }

    /// <summary>
    /// Tab_Style has no members, so this field holds the default 0 unless a cast value is assigned.
    /// </summary>
    public Tab_Style tabStyle;
    public int player_id;
    public string player_name;
    public HKSpriteDefine.HKPlayerState player_job;
    public int player_level;
    /// <summary>
    /// 穿戴装备
    /// </summary>
    public string player_avatar;
    /// <summary>
    /// 穿戴时装
    /// </summary>
    public string player_fashion;
    public int player_shenbing_id;
    public int player_gem_level;
    public int player_wing_id;
    public int player_wing_level;
    public long player_gs;
    public int player_title_level;
    public int player_peerage_level;
    public int player_vip_level;
    public string player_guild_name;
    public bool onLine;
    /// <summary>
    /// 最后在线时间(服务器的毫秒数)
    /// </summary>
    public long last_time;
    public DateTime Date;
    /// <summary>
    /// 今天还能赠送他体力的次数，0为已送过
    /// </summary>
    public int give_him_sp_limit;

    /// <summary>
    /// 装备和时装合成的外观列表，与HKPlayerAvatarVo.GetEquips相同
    /// </summary>
    public List<table_item_model> GetEquips()
    {
        // A new vo is built on every call, so the result is not cached and always reflects the
        // current field values.
        HKPlayerAvatarVo vo = new HKPlayerAvatarVo();
        vo.avatar_ids = player_avatar;
        vo.fashion_ids = player_fashion;
        return vo.GetEquips();
    }
}
