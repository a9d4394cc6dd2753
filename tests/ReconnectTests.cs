/*
 * Runs the reconnection twice: first against a port with nothing listening, checking the failure
 * dialog and the unconnected state, then against the restored server port, checking it connects.
 */
using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// A reconnect that finds no server tells the player through the reconnect dialog, whose OK leads
// back to login; one that finds it clears the lost-connection report.
[Collection("data")]
public class ReconnectTests
{
    [Fact]
    public void AFailedReconnectOpensTheConnectionFailedDialogAndALaterOneConnects()
    {
        RunningGame.InCity();
        // Binding to port 0 lets the OS pick a free port; stopping the listener leaves that port
        // with nothing listening.
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        int serverPort = HKNetReconnection.ServerPort;
        PlayerPrefs.SetInt(HKNetReconnection.ServerPortKey, port);
        try
        {
            HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(3);
        }
        finally
        {
            // Restoring the port in finally keeps later tests, and the second reconnect below,
            // pointed at the real server.
            PlayerPrefs.SetInt(HKNetReconnection.ServerPortKey, serverPort);
        }

        HKUIReconnectDialogWindow dialog = HKGuidePopUpManager.GetInstance().reconnectDialogWin;
        Assert.True(dialog.gameObject.activeInHierarchy);
        Assert.Equal("Connection failed returning to login page", dialog.labelDes.text);
        Assert.False(dialog.btnCancel.gameObject.activeSelf);
        Assert.False(HKNetManager.GetInstance().getConnectState());

        // Marks the connection as lost so the next assertion shows that a successful reconnect
        // clears it.
        HKRequestManager.isNetCloseed = true;
        HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(3);
        Assert.True(HKNetManager.GetInstance().getConnectState());
        Assert.False(HKRequestManager.isNetCloseed);
        dialog.OnClose();
    }
}
