/*
 * Lazily created singleton that owns one VelbeLio.HKSession and is where game code connects,
 * sends, polls and closes. ConnectServer opens a fresh session only when none is established.
 * SendMessage pushes beans out through that session. Update must be called repeatedly to pull
 * received messages and hand each one to HKResponseManager. A SessionLostException during a send
 * or a receive closes the session but leaves the field set, while closeServer closes it and clears
 * it.
 */
using System.Net;
using System.Net.Sockets;


public class HKNetManager
{

    private static HKNetManager instance;

    public static HKNetManager GetInstance()
    {
        if (instance == null)
        {
            instance = new HKNetManager();
        }
        return instance;
    }

    public static int SOCKET_HEADER_SIZE = 4;
    public static int getServiceID()
    {
        return HKMsgCodeDefine.GAME_SERVICE;
    }

    public void init()
    {
    }

    /// <summary>
    /// Null until ConnectServer creates it and again after closeServer; getConnectError and test
    /// read it without a check, so they need an existing session.
    /// </summary>
    private VelbeLio.HKSession session;

    public bool getConnectState()
    {
        if(session == null)
            return false;
        return session.Established;
    }

    public bool getConnectError()
    {
        return session.Socket_Error;
    }

    /// <summary>
    /// Resolves server through DNS and tries the returned addresses in order, using a TCP stream
    /// socket of each address's family; returns the first connected socket, or null when the
    /// address list is empty.
    /// </summary>
    private static Socket ConnectSocket(string server, int port)
    {
        Socket s = null;
        IPHostEntry hostEntry = null;

        // Get host related information.
        hostEntry = Dns.GetHostEntry(server);

        // Loop through the AddressList to obtain the supported AddressFamily. This is to avoid
        // an exception that occurs when the host IP Address is not compatible with the address family
        // (typical in the IPv6 case).
        foreach (IPAddress address in hostEntry.AddressList)
        {
            IPEndPoint ipe = new IPEndPoint(address, port);
            Socket tempSocket =
                new Socket(ipe.AddressFamily, SocketType.Stream, ProtocolType.Tcp);

            // A failed Connect throws SocketException, which leaves the loop and the method rather
            // than moving on to the next address.
            tempSocket.Connect(ipe);

            if (tempSocket.Connected)
            {
                s = tempSocket;
                break;
            }
            else
            {
                continue;
            }
        }
        return s;
    }

    public int ConnectServer(string ip, int port)
    {
        // A new session is created only when there is none or the current one is not established,
        // so a call on a live connection returns -1 and leaves it alone.
        if (session == null || !session.Established)
        {
            session = new VelbeLio.HKSession(VelbeLio.HKObjectFactory.Instance, false); ;
            HKDebug.Log("host:" + ip + " port:" + port, "g", "HKDEBUG");
            int ret = session.Open(ip, port);
            if (ret == 0)
            {
                HKDebug.Log("链接建立成功！", "g", "HKDEBUG");
                HKMyDebug.getInstance().log("链接建立成功" + ret);
                return ret;
            }
            else
            {
                HKDebug.Log("链接失败 错误码" + ret, "g", "HKDEBUG");
                // The second Open goes through the same session object; only when this retry also
                // fails is the error flag set, which isSocketError then reports.
                ret = session.Open(ip, port);
                if (ret != 0)
                {
                    session.Socket_Error_set();
                }
                return ret;
            }
        }
        return -1;
    }

    public void closeServer()
    {
        if (session != null)
        {
            session.Close();
            session = null;
        }
    }

    public bool isSocketError()
    {
        if (session == null)
            return false;
        return session.Socket_Error;
    }

    public int RecvPackageSize()
    {
        if (session == null)
            return 0;
        return session.RecvPackageSize();
    }

    public int getSendPackageSize()
    {
        if (session == null)
            return 0;
        return session.SendPackageSize();
    }

    public void Update()
    {
        if (session == null)
            return;
        // Messages are read only while the session is established and its receiver thread exists;
        // otherwise Update does nothing.
        if (session.Established && session.receiverThread != null)
        {
            // A SessionLostException while reading closes the session and logs the exception, but,
            // unlike closeServer, leaves the field set.
            try
            {
                for (int i = 0; i < session.RecvPackageSize(); i++)
                {
                    VelbeLio.HKMessageBean m = session.RecvCommand();
                    if (m != null)
                    {
                        // Each non-null message is dispatched to HKResponseManager on the calling
                        // thread; null results are skipped.
                        HKResponseManager.GetInstance().ReceiveMessage(m);
                    }
                }
            }
            catch (VelbeLio.SessionLostException ex)
            {
                //网络挂了
                session.Close();
                UnityEngine.Debug.LogError("监听服务器消息的时候，异常！" + ex.ToString());
            }
        }
        else
        {
            if (session.Closed)
            {
                //此处意思为，在主动关闭连接的时候不会弹出websocket连接错误提示信息
            }
        }
    }

    public void test()
    {
        session.onReceiverException(new SocketException(111));
    }

    public int SendMessage(VelbeLio.HKMessageBean mb)
    {
        if (session == null || !session.Established)
        {
            UnityEngine.Debug.LogError("发送消息的时候，链接已经断开！或者链接不存在！" + (session != null && session.Established));
            return 0;
        }
        // The bean's own commandId selects the command. Returns 1 after a completed send, and 0
        // when there is no established session or the session was lost, in which case it is also
        // closed.
        try
        {
            session.SendCommand(mb.commandId, mb);
        }
        catch (VelbeLio.SessionLostException ex)
        {
            session.Close();
            UnityEngine.Debug.LogError("发送消息的时候，链接已经断开！或者链接不存在！ " + ex.ToString());
            return 0;
        }
        return 1;
    }
}
