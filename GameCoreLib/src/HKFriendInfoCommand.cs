/*
 * Builds one HKFriendVo from the reply stream for a friend-style list. Fields must be read in
 * exactly this order, since each read advances the shared stream. The tab comes from the caller
 * and is not read from the stream.
 */
using System;
using ElnoDex;
using VelbeLio;

/// <summary>
/// 获取好友列表 关注 粉丝 黑名单 最近联系人的解析类
/// </summary>
public class HKFriendInfoCommand
{
    public static HKFriendVo parsePlayerInfoData(HKFriendVo.Tab_Style _tabStyle)
    {
        HKFriendVo friendVo = new HKFriendVo();
        friendVo.player_id = HKNetWorkMessageBack.ReadInt();
        friendVo.player_name = HKNetWorkMessageBack.ReadString();
        friendVo.player_job = (HKSpriteDefine.HKPlayerState)HKNetWorkMessageBack.ReadByte();
        friendVo.player_level = HKNetWorkMessageBack.ReadShort(); // 等级
        friendVo.player_avatar = HKNetWorkMessageBack.ReadString(); // 穿戴装备
        friendVo.player_fashion = HKNetWorkMessageBack.ReadString(); // 穿戴时装
        friendVo.player_shenbing_id = HKNetWorkMessageBack.ReadInt();    // 神兵id
        friendVo.player_gem_level = HKNetWorkMessageBack.ReadInt();  // 宝石等级
        friendVo.player_wing_id = HKNetWorkMessageBack.ReadInt();    // 战甲id
        friendVo.player_wing_level = HKNetWorkMessageBack.ReadByte();    // 战甲阶级
        friendVo.player_gs = HKNetWorkMessageBack.ReadLong(); // 总评
        friendVo.player_title_level = HKNetWorkMessageBack.ReadInt();  // 称号
        friendVo.player_peerage_level = HKNetWorkMessageBack.ReadInt();  // 爵位
        friendVo.player_vip_level = HKNetWorkMessageBack.ReadByte();
        friendVo.player_guild_name = HKNetWorkMessageBack.ReadString(); // 公会
        friendVo.onLine = HKNetWorkMessageBack.ReadByte() == 1;
        friendVo.tabStyle = _tabStyle;

        long time = HKNetWorkMessageBack.ReadLong();   // 时间
        friendVo.last_time = time;
        // The wire time is milliseconds since 1970, and one millisecond is 10,000 ticks: 3,600,000
        // adds 36,000,000,000 ticks, one hour past the epoch. last_time keeps the raw value.
        DateTime startTime = new DateTime(1970, 1, 1, 0, 0, 0); //1970/1/1 0:0:0  
        long tricks = startTime.Ticks;
        long resultTicks = tricks + time * 10000; //取得时间刻度  
        DateTime start = new DateTime(resultTicks);

        // A fixed eight-hour shift is added whatever the device's time zone, so that hour shows as
        // 09:00.
        DateTime timeResult = start.AddHours(8);
        friendVo.Date = timeResult;
        return friendVo;
    }
}
