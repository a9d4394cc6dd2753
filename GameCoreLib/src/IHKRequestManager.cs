using VelbeLio;

/// <summary>
/// Base of the request manager: its one instance and the way every request goes out.
/// </summary>
public class IHKRequestManager
{
    private static HKRequestManager instance;

    /// <summary>
    /// Set once a lost connection has been reported, so it is reported only once.
    /// </summary>
    public static bool isNetCloseed = false;

    public static HKRequestManager getInstance()
    {
        if (instance == null)
        {
            instance = new HKRequestManager();
        }
        return instance;
    }

    /// <summary>
    /// Hands the request to HKNetManager: 1 when it was queued on the session, 0 when there is
    /// no live connection.
    /// </summary>
    public static int send(HKMessageBean msg)
    {
        return HKNetManager.GetInstance().SendMessage(msg);
    }

    /// <summary>
    /// Reports a lost connection once: the player is asked to reconnect (the reconnect prompt,
    /// whose OK connects again and whose cancel goes back to login).
    /// </summary>
    public static void sendMsgFail()
    {
        isNetCloseed = true;
        UnityEngine.Debug.LogError("connection to the game server lost");
        HKGuidePopUpManager.GetInstance().OpenReconnectDialogWin(HKUIReconnectDialogDefine.ReconnectDialogType.wangluoduankai);
    }
}
