/// <summary>
/// 断线重连的原因(HKNetReconnection.startNetReconnection)
/// </summary>
public class HKSocketCloseReason
{
    // Guessed: the other callers pass 3 when the connection is lost.
    public const int kRecvError = 3;
}
