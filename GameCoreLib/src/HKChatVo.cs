/// <summary>
/// 一条聊天消息
/// </summary>
public class HKChatVo : HKContactVo
{
    public HKSocialDefine.ChatType chatType;
    public int sender_id;
    public string sender_name;
    public long sender_gs;
    public int sender_level;
    public HKSpriteDefine.HKPlayerState sender_job;
    public int vipLevel;
    public int receive_id;
    public string receive_name;
    /// <summary>
    /// 消息正文(可含NGUI的颜色与链接标记)
    /// </summary>
    public string raw_content;
    /// <summary>
    /// 道具消息所展示的道具
    /// </summary>
    public HKItemDataL itemData;
    /// <summary>
    /// 组队招募消息的队伍id
    /// </summary>
    public int team_id;
    public bool isVoice;
    public string voice_id;
    public string voice_fileId;
    /// <summary>
    /// 本地生成的系统提示(如无法给黑名单玩家发消息)
    /// </summary>
    public bool isSystemTip;
    /// <summary>
    /// 收到时的Time.time
    /// </summary>
    public float last_time;

    /// <summary>
    /// 在简要聊天栏和系统公告里显示的一行:频道名、发送者和正文；系统提示只有正文
    /// </summary>
    public string AdvContent
    {
        get
        {
            // System tips and messages with no sender name show just the body, without channel or
            // sender.
            if (isSystemTip || string.IsNullOrEmpty(sender_name))
            {
                return raw_content;
            }
            // Builds an NGUI coloured line: the channel name in that channel's colour, closed by
            // [-], then the sender and body. Example: sender A writing hi gives the channel's
            // colour code, the channel name, [-], then A:hi.
            return string.Format("[{0}]{1}[-]{2}:{3}", HKFontColorDefine.GetChatColorByChannel(channel), HKSocialDefine.GetAdvChannelName(channel), sender_name, raw_content);
        }
    }
}
