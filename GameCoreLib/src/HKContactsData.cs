/*
 * Holds everything shown for one chat contact, either a channel or a private player: the player's
 * profile fields, chat, mail and invite lists, and a read flag. Mail contacts count unread from
 * each mail's own flag. All others use the flag set through SetReadState. OrderList sorts only the
 * mail list.
 */
using System.Collections.Generic;

/// <summary>
/// 一个聊天对象(频道或私聊玩家)的全部记录
/// </summary>
public class HKContactsData : HKContactVo
{
    public int player_id;
    public string player_name;
    public int player_level;
    public long player_gs;
    public HKSpriteDefine.HKPlayerState player_job;
    public int vipLevel;

    public List<HKChatVo> ChatList = new List<HKChatVo>();
    public List<HKMailVo> MailList = new List<HKMailVo>();
    public List<HKTeamInviteVo> TeamIntaiveList = new List<HKTeamInviteVo>();
    public List<HKGuildInviteVo> GuildIntaiveList = new List<HKGuildInviteVo>();

    /// <summary>
    /// Starts true, so a new contact shows nothing unread until a received message marks it.
    /// </summary>
    private bool isRead = true;

    public HKContactsData(HKSocialDefine.ChatChannel _channel)
    {
        channel = _channel;
    }

    /// <summary>
    /// 设为已读或未读(收到新私聊消息时未读，点开时已读)
    /// </summary>
    public void SetReadState(bool _isRead)
    {
        isRead = _isRead;
    }

    /// <summary>
    /// 有未读内容:邮件频道看每封邮件，其他看已读标记
    /// </summary>
    public bool HasUnRead()
    {
        // The stored flag is ignored for mail: any single unread mail makes the contact unread,
        // and an empty mail list never does.
        if (channel == HKSocialDefine.ChatChannel.SysEmail)
        {
            for (int i = 0; i < MailList.Count; i++)
            {
                if (!MailList[i].isRead)
                {
                    return true;
                }
            }
            return false;
        }
        return !isRead;
    }

    /// <summary>
    /// 邮件排序:置顶在前，再按时间从新到旧
    /// </summary>
    public void OrderList()
    {
        MailList.Sort((a, b) =>
        {
            if (a.isTop != b.isTop)
            {
                // Pinned mail always comes before unpinned, whatever the dates.
                return a.isTop ? -1 : 1;
            }
            // b is compared with a so newer dates come first. Example: two unpinned mails, with
            // the later one listed first.
            return b.Date.CompareTo(a.Date);
        });
    }
}
