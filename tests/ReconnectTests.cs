using System.Net;
using System.Net.Sockets;
using UnityEngine;
using Xunit;

// A reconnect that finds no server tells the player through the reconnect dialog, whose OK leads
// back to login.
[Collection("data")]
public class ReconnectTests
{
    [Fact]
    public void AFailedReconnectOpensTheConnectionFailedDialog()
    {
        Assert.Contains("HKAppLoginState", RunningGame.Log);
        TcpListener closed = new TcpListener(IPAddress.Loopback, 0);
        closed.Start();
        int port = ((IPEndPoint)closed.LocalEndpoint).Port;
        closed.Stop();
        PlayerPrefs.SetInt(HKNetReconnection.ServerPortKey, port);
        try
        {
            HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().startNetReconnection(3);
        }
        finally
        {
            PlayerPrefs.DeleteKey(HKNetReconnection.ServerPortKey);
        }

        HKUIReconnectDialogWindow dialog = HKGuidePopUpManager.GetInstance().reconnectDialogWin;
        Assert.True(dialog.gameObject.activeInHierarchy);
        Assert.Equal("Connection failed returning to login page", dialog.labelDes.text);
        Assert.False(dialog.btnCancel.gameObject.activeSelf);
        Assert.Equal(HKNetReconnection.State.close, HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().state);
        Link.Connect();
    }
}
