/*
 * Exercises HKNetManager against a loopback TCP listener that stands in for the game server.
 * Connect makes the manager dial the listener and keeps the accepted socket, so a test can read
 * the bytes a request puts on the wire or write hand-built server packets back. Frames then pumps
 * Update so that received packets reach their handlers. Handler effects are observed through
 * HKRandom: test C100013_TokyoHot reseeds it, so a changed next value shows that the message was
 * handled. Dispose closes the manager's connection, then the peer, then the listener.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using VelbeLio;
using Xunit;

// The session and HKNetManager are one per process: these tests run one at a time.
[CollectionDefinition("net", DisableParallelization = true)]
public class NetCollection
{
}

[Collection("net")]
public class NetTests : IDisposable
{
    private readonly TcpListener server;
    private TcpClient peer;

    public NetTests()
    {
        // Port 0 lets the system pick a free port; Connect and the closed-port test read it back
        // from LocalEndpoint.
        server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
    }

    public void Dispose()
    {
        HKNetManager.GetInstance().closeServer();
        if (peer != null)
        {
            peer.Close();
        }
        server.Stop();
    }

    private NetworkStream Connect()
    {
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        Assert.Equal(0, HKNetManager.GetInstance().ConnectServer("127.0.0.1", port));
        peer = server.AcceptTcpClient();
        // Bounds every read at five seconds, so a missing packet fails the test instead of hanging
        // it.
        peer.ReceiveTimeout = 5000;
        return peer.GetStream();
    }

    private static byte[] ReadExactly(Stream s, int n)
    {
        byte[] b = new byte[n];
        int got = 0;
        while (got < n)
        {
            // Read may return fewer bytes than asked for, so the loop keeps reading until n bytes
            // arrive; a return of 0 means the socket closed.
            int r = s.Read(b, got, n - got);
            Assert.True(r > 0, "connection closed early");
            got += r;
        }
        return b;
    }

    private static int Int32BE(byte[] b, int at)
    {
        // Big-endian: bytes 00 01 8E D5 give 102101.
        return (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];
    }

    // What the server sends: begin tag, the length of the whole packet, the command id, the fields.
    private static byte[] ServerPacket(short tag, int cmdId, byte[] fields)
    {
        MemoryStream m = new MemoryStream();
        // The length counts tag, length, command id and fields: a 13-character key makes a 15-byte
        // field, so len is 23.
        short len = (short)(4 + 4 + fields.Length);
        m.WriteByte((byte)(tag >> 8)); m.WriteByte((byte)tag);
        m.WriteByte((byte)(len >> 8)); m.WriteByte((byte)len);
        m.WriteByte((byte)(cmdId >> 24)); m.WriteByte((byte)(cmdId >> 16)); m.WriteByte((byte)(cmdId >> 8)); m.WriteByte((byte)cmdId);
        m.Write(fields, 0, fields.Length);
        return m.ToArray();
    }

    private static byte[] StringField(string s)
    {
        byte[] utf8 = Encoding.UTF8.GetBytes(s);
        byte[] f = new byte[2 + utf8.Length];
        // The two-byte big-endian prefix counts UTF-8 bytes, not characters.
        f[0] = (byte)(utf8.Length >> 8); f[1] = (byte)utf8.Length;
        Array.Copy(utf8, 0, f, 2, utf8.Length);
        return f;
    }

    // Frames of the main loop: the receiver thread reads, HKNetManager.Update hands on.
    private static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
        {
            // The sleep gives the receiver thread time to read from the socket before Update runs.
            Thread.Sleep(10);
            HKNetManager.GetInstance().Update();
        }
    }

    [Fact]
    public void RequestGoesOutThroughNetManagerInTheWireFormat()
    {
        NetworkStream s = Connect();

        HKRequestManager.getInstance().SendCDK("  AB CD\t");

        byte[] header = ReadExactly(s, 4);
        Assert.Equal(HKMsgCodeDefine.BEGINTAG_MSG, (short)((header[0] << 8) | header[1]));
        // The outgoing header's length counts only the body that follows, which is read next.
        int bodyLen = (header[2] << 8) | header[3];
        byte[] body = ReadExactly(s, bodyLen);
        // The body: the command id, then the code without its spaces, as a length-prefixed UTF-8 string.
        Assert.Equal(102101, Int32BE(body, 0));
        Assert.Equal(4, (body[4] << 8) | body[5]);
        Assert.Equal("ABCD", Encoding.UTF8.GetString(body, 6, 4));
        // 4 bytes of command id, 2 of string length and 4 of "ABCD".
        Assert.Equal(10, bodyLen);
    }

    [Fact]
    public void MessageFromServerReachesTheHandlerItsCommandIdNames()
    {
        NetworkStream s = Connect();
        // Seed 7 is only a baseline; the handler must replace it for the final assert to hold.
        HKRandom.Init(7);

        // C100013_TokyoHot seeds the random generator with the key's characters 4..6.
        byte[] packet = ServerPacket(HKMsgCodeDefine.BEGINTAG_MSG, 100013, StringField("1300123abcdef"));
        s.Write(packet, 0, packet.Length);
        Frames(50);

        short fromMessage = HKRandom.NextShort();
        HKRandom.Init(123);
        // Characters 4..6 of "1300123abcdef" are "123", so a generator seeded with 123 must yield
        // the same value.
        Assert.Equal(HKRandom.NextShort(), fromMessage);
    }

    [Fact]
    public void PacketWithAWrongBeginTagIsNeverHandedOn()
    {
        NetworkStream s = Connect();
        HKRandom.Init(7);
        // The value seed 7 gives is taken first, then the seed is reset, so a handled packet would
        // show up as a value from seed 123.
        short expected = HKRandom.NextShort();
        HKRandom.Init(7);

        byte[] packet = ServerPacket((short)(HKMsgCodeDefine.BEGINTAG_MSG + 1), 100013, StringField("1300123abcdef"));
        s.Write(packet, 0, packet.Length);
        Frames(30);

        // Nothing may be left queued for Update either.
        Assert.Equal(0, HKNetManager.GetInstance().RecvPackageSize());
        Assert.Equal(expected, HKRandom.NextShort());
    }

    [Fact]
    public void APacketAfterAHeaderWithAWrongBeginTagStillReachesItsHandler()
    {
        NetworkStream s = Connect();
        HKRandom.Init(7);

        // A lone header with a wrong begin tag, then a whole packet.
        short wrongTag = (short)(HKMsgCodeDefine.BEGINTAG_MSG + 1);
        // A header with length 4 and no body, sent directly before a whole valid packet.
        byte[] wrong = { (byte)(wrongTag >> 8), (byte)wrongTag, 0, 4 };
        s.Write(wrong, 0, wrong.Length);
        byte[] packet = ServerPacket(HKMsgCodeDefine.BEGINTAG_MSG, 100013, StringField("1300123abcdef"));
        s.Write(packet, 0, packet.Length);
        Frames(50);

        short fromMessage = HKRandom.NextShort();
        HKRandom.Init(123);
        Assert.Equal(HKRandom.NextShort(), fromMessage);
    }

    [Fact]
    public void UnknownCommandIdIsDroppedAndTheSessionStaysUp()
    {
        NetworkStream s = Connect();

        // Four filler bytes after an id that no handler knows.
        byte[] packet = ServerPacket(HKMsgCodeDefine.BEGINTAG_MSG, 999999, new byte[] { 0, 0, 0, 1 });
        s.Write(packet, 0, packet.Length);
        Frames(30);

        Assert.True(HKNetManager.GetInstance().getConnectState());
        // A request still reaching the peer proves the socket survived the unknown id.
        HKRequestManager.getInstance().SendCDK("X");
        byte[] header = ReadExactly(s, 4);
        Assert.Equal(HKMsgCodeDefine.BEGINTAG_MSG, (short)((header[0] << 8) | header[1]));
    }

    [Fact]
    public void RequestWithoutAConnectionIsNotSent()
    {
        // Drops any connection a previous test left, so the send below has none to use.
        HKNetManager.GetInstance().closeServer();
        HKMessageBean bean = HKMessageBean.Instance(102000);
        bean.add(102000);
        Assert.Equal(0, HKNetManager.GetInstance().SendMessage(bean));
        Assert.False(HKNetManager.GetInstance().getConnectState());
    }

    [Fact]
    public void ParametersAddedAfterClearAreTheBeansWholePayload()
    {
        HKMessageBean bean = HKMessageBean.Instance(102000);
        bean.add(1);
        bean.Clear();
        bean.add(2);
        // An int is written as four big-endian bytes; Clear discarded the earlier 1, leaving only
        // the 2.
        Assert.Equal(new byte[] { 0, 0, 0, 2 }, ((MemoryStream)bean.getbuff()).ToArray());
    }

    [Fact]
    public void ConnectToAClosedPortFailsWithAnErrorCode()
    {
        int port = ((IPEndPoint)server.LocalEndpoint).Port;
        // Stopping the listener frees the port, so the connection attempt is refused.
        server.Stop();
        Assert.NotEqual(0, HKNetManager.GetInstance().ConnectServer("127.0.0.1", port));
        Assert.True(HKNetManager.GetInstance().isSocketError());
    }
}
