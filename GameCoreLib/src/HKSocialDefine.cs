/// <summary>
/// Chat channels and the kinds of chat message.
/// </summary>
public class HKSocialDefine
{
    /// <summary>
    /// Sent to and read from the server as a byte; no code fixes the numbers, so the
    /// order is a guess (None first).
    /// </summary>
    public enum ChatChannel
    {
        None,
        SysNotice,
        SysEmail,
        WorldChat,
        GuildChat,
        TeamChat,
        Private,
        TeamInvite,
        GuildInvite,
    }

    /// <summary>
    /// Sent to and read from the server as a byte, and written as a number into chat links; the
    /// order is a guess.
    /// </summary>
    public enum ChatType
    {
        NormalChat,
        ItemData,
        PlayerData,
        MailData,
        TeamInvite,
        Voice,
    }

    private static readonly HKI18NDefine.TextList<ChatChannel> channelNames = new HKI18NDefine.TextList<ChatChannel>();

    /// <summary>
    /// The channel's name shown before a chat line (a row of the translation table).
    /// </summary>
    public static string GetAdvChannelName(ChatChannel _channel)
    {
        return channelNames[_channel];
    }
}
