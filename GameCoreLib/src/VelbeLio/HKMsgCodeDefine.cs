/// <summary>
/// Constants of the session's packet header.
/// </summary>
public class HKMsgCodeDefine
{
    /// <summary>
    /// First two bytes of every packet; MessageReader drops a packet that starts otherwise. No
    /// code names the value: this one is chosen, and client and server only need to agree.
    /// </summary>
    public const short BEGINTAG_MSG = 0x4B48;

    /// <summary>
    /// Id of the game service (HKNetManager.getServiceID); chosen, as above.
    /// </summary>
    public const int GAME_SERVICE = 1;
}
