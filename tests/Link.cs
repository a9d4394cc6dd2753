using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using UnityEngine;
using Xunit;
using Xunit.Abstractions;

// One engine, one session and one running game per process: the tests run one at a time, and the
// "Engine" collection, whose tests reset the engine, runs after those of the running game.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: TestCollectionOrderer("EngineLast", "Tests")]

public class EngineLast : ITestCollectionOrderer
{
    public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> collections)
    {
        return collections.OrderBy(c => c.DisplayName.Contains("Engine") ? 1 : 0).ThenBy(c => c.DisplayName, StringComparer.Ordinal);
    }
}

/// <summary>
/// The running game's server end in the tests: a loopback listener that HKNetManager connects to.
/// A test reads the requests the game sent (Expect) and sends replies as the server does (Send):
/// begin tag, the whole packet's length, the command id, then the fields. Once the game is in the
/// city (RunningGame.InCity), the server end is the game server stand-in the game logged in to:
/// the requests it left unanswered are read, and replies go out through it.
/// </summary>
public static class Link
{
    private static TcpListener listener;
    private static TcpClient peer;
    private static readonly List<Request> received = new List<Request>();

    /// <summary>Connects the running game's session to this end, unless it is connected already.</summary>
    public static void Connect()
    {
        if (RunningGame.Server != null)
        {
            // A test that closed the session (a reconnect to nowhere) leaves the next one to reopen it.
            if (!HKNetManager.GetInstance().getConnectState())
            {
                Assert.Equal(0, HKNetManager.GetInstance().ConnectServer("127.0.0.1", RunningGame.Server.Port));
            }
            return;
        }
        if (peer != null && peer.Connected && HKNetManager.GetInstance().getConnectState())
        {
            return;
        }
        if (listener == null)
        {
            listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
        }
        int port = ((IPEndPoint)listener.LocalEndpoint).Port;
        Assert.Equal(0, HKNetManager.GetInstance().ConnectServer("127.0.0.1", port));
        peer = listener.AcceptTcpClient();
        NetworkStream stream = peer.GetStream();
        new Thread(() => ReadRequests(stream)) { IsBackground = true }.Start();
    }

    private static void ReadRequests(NetworkStream stream)
    {
        try
        {
            while (true)
            {
                byte[] header = ReadExactly(stream, 4);
                byte[] body = ReadExactly(stream, (header[2] << 8) | header[3]);
                lock (received)
                {
                    received.Add(new Request(body));
                }
            }
        }
        catch (Exception)
        {
        }
    }

    private static byte[] ReadExactly(Stream s, int n)
    {
        byte[] b = new byte[n];
        int got = 0;
        while (got < n)
        {
            int r = s.Read(b, got, n - got);
            if (r <= 0)
            {
                throw new EndOfStreamException();
            }
            got += r;
        }
        return b;
    }

    /// <summary>Runs game frames, giving the session's threads time to read and write.</summary>
    public static void Frames(int n)
    {
        for (int i = 0; i < n && !PlayerLoop.QuitRequested; i++)
        {
            Thread.Sleep(2);
            PlayerLoop.Frame(Program.FrameTime);
        }
    }

    /// <summary>Forgets the requests read so far.</summary>
    public static void Clear()
    {
        Thread.Sleep(20);
        if (RunningGame.Server != null)
        {
            RunningGame.Server.Clear();
        }
        lock (received)
        {
            received.Clear();
        }
    }

    /// <summary>Runs frames until the game has sent a request with this command id, and gives it.</summary>
    public static Request Expect(int cmd, int frames = 100)
    {
        for (int i = 0; i <= frames; i++)
        {
            if (RunningGame.Server != null)
            {
                byte[] body = RunningGame.Server.Take(cmd);
                if (body != null)
                {
                    return new Request(body);
                }
            }
            lock (received)
            {
                Request found = received.Find(r => r.Cmd == cmd);
                if (found != null)
                {
                    received.Remove(found);
                    return found;
                }
            }
            Frames(1);
        }
        throw new Xunit.Sdk.XunitException("the game sent no request " + cmd);
    }

    /// <summary>Whether a request with this command id was read (after a few frames).</summary>
    public static bool Sent(int cmd)
    {
        Frames(5);
        if (RunningGame.Server != null && RunningGame.Server.Has(cmd))
        {
            return true;
        }
        lock (received)
        {
            return received.Exists(r => r.Cmd == cmd);
        }
    }

    /// <summary>
    /// Sends a reply as the server does, then runs frames so that its parser reads it. Fields: int,
    /// short, byte, sbyte, bool, long, float, double, string (16-bit length, UTF-8) and byte[] as is.
    /// </summary>
    public static void Send(int cmd, params object[] fields)
    {
        MemoryStream body = new MemoryStream();
        foreach (object f in fields)
        {
            byte[] b;
            if (f is int) b = BitConverter.GetBytes((int)f);
            else if (f is short) b = BitConverter.GetBytes((short)f);
            else if (f is long) b = BitConverter.GetBytes((long)f);
            else if (f is float) b = BitConverter.GetBytes((float)f);
            else if (f is double) b = BitConverter.GetBytes((double)f);
            else if (f is byte) b = new[] { (byte)f };
            else if (f is sbyte) b = new[] { (byte)(sbyte)f };
            else if (f is bool) b = new[] { (byte)((bool)f ? 1 : 0) };
            else if (f is string)
            {
                byte[] utf8 = Encoding.UTF8.GetBytes((string)f);
                body.WriteByte((byte)(utf8.Length >> 8));
                body.WriteByte((byte)utf8.Length);
                body.Write(utf8, 0, utf8.Length);
                continue;
            }
            else if (f is byte[]) { body.Write((byte[])f, 0, ((byte[])f).Length); continue; }
            else throw new ArgumentException("no wire form for " + f);
            if (f is int || f is short || f is long || f is float || f is double)
            {
                Array.Reverse(b);
            }
            body.Write(b, 0, b.Length);
        }
        if (RunningGame.Server != null)
        {
            RunningGame.Server.Send(cmd, body.ToArray());
            Frames(15);
            return;
        }
        int len = 8 + (int)body.Length;
        MemoryStream packet = new MemoryStream();
        packet.WriteByte((byte)(HKMsgCodeDefine.BEGINTAG_MSG >> 8));
        packet.WriteByte(unchecked((byte)HKMsgCodeDefine.BEGINTAG_MSG));
        packet.WriteByte((byte)(len >> 8));
        packet.WriteByte((byte)len);
        packet.WriteByte((byte)(cmd >> 24));
        packet.WriteByte((byte)(cmd >> 16));
        packet.WriteByte((byte)(cmd >> 8));
        packet.WriteByte((byte)cmd);
        body.WriteTo(packet);
        byte[] bytes = packet.ToArray();
        peer.GetStream().Write(bytes, 0, bytes.Length);
        Frames(15);
    }

    /// <summary>
    /// Sends the hero's changed properties as the server does (100140): the count, then each key
    /// (HKPropertyType) and its value in the key's width (HP and max HP long, the others int).
    /// </summary>
    public static void SendHeroProperties(params object[] keysAndValues)
    {
        List<object> fields = new List<object> { (short)(keysAndValues.Length / 2) };
        fields.AddRange(keysAndValues);
        Send(100140, fields.ToArray());
    }

    /// <summary>Sends the hero's level as the server does (100017), with the experience it has.</summary>
    public static void SendHeroLevel(int level)
    {
        HKSpriteData hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        Send(100017, level, hero.curr_exp, hero.next_level_exp);
    }

    /// <summary>A request the game sent: its command id and a reader over its fields.</summary>
    public class Request
    {
        public readonly int Cmd;
        private readonly byte[] body;
        private int at = 4;

        public Request(byte[] body)
        {
            this.body = body;
            Cmd = (body[0] << 24) | (body[1] << 16) | (body[2] << 8) | body[3];
        }

        private byte[] Take(int n)
        {
            byte[] b = new byte[n];
            Array.Copy(body, at, b, 0, n);
            at += n;
            Array.Reverse(b);
            return b;
        }

        public int ReadInt() { return BitConverter.ToInt32(Take(4), 0); }
        public short ReadShort() { return BitConverter.ToInt16(Take(2), 0); }
        public long ReadLong() { return BitConverter.ToInt64(Take(8), 0); }
        public float ReadFloat() { return BitConverter.ToSingle(Take(4), 0); }
        public byte ReadByte() { return body[at++]; }
        public bool AtEnd { get { return at >= body.Length; } }

        public string ReadString()
        {
            int n = (ushort)ReadShort();
            string s = Encoding.UTF8.GetString(body, at, n);
            at += n;
            return s;
        }
    }
}
