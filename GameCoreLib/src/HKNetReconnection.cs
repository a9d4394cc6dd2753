using UnityEngine;

/// <summary>
/// Connects again to the game server after the connection was lost. The server's address is a
/// setting: PlayerPrefs "server_ip" and "server_port" (127.0.0.1 unless set).
/// </summary>
public class HKNetReconnection : HKSingletonMonoBehaviour<HKNetReconnection>
{
    public enum State
    {
        /// <summary>
        /// No reconnection running.
        /// </summary>
        close,
        /// <summary>
        /// A reconnection is running.
        /// </summary>
        connecting,
    }

    public const string ServerIPKey = "server_ip";
    public const string ServerPortKey = "server_port";

    public State state = State.close;

    /// <summary>
    /// Why the last reconnection started (the caller's close reason).
    /// </summary>
    public int reason;

    public static string ServerIP
    {
        get { return PlayerPrefs.GetString(ServerIPKey, "127.0.0.1"); }
    }

    public static int ServerPort
    {
        get { return PlayerPrefs.GetInt(ServerPortKey, 9000); }
    }

    /// <summary>
    /// Drops the old connection and opens a new one to the configured server. On success the
    /// lost-connection report is cleared; on failure the player is told and sent to login (the
    /// reconnect dialog's "connection failed").
    /// </summary>
    public void startNetReconnection(int _reason)
    {
        if (state != State.close)
        {
            return;
        }
        state = State.connecting;
        reason = _reason;

        HKNetManager.GetInstance().closeServer();
        int ret = HKNetManager.GetInstance().ConnectServer(ServerIP, ServerPort);
        state = State.close;

        if (ret == 0)
        {
            HKRequestManager.isNetCloseed = false;
        }
        else
        {
            Debug.LogError("reconnect to " + ServerIP + ":" + ServerPort + " failed: " + ret);
            HKGuidePopUpManager.GetInstance().OpenReconnectDialogWin(HKUIReconnectDialogDefine.ReconnectDialogType.lianjieshibai);
        }
    }
}
