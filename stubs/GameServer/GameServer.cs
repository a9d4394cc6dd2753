// Stand-in for the game server: answers the client's login path (login, role list, create, delete,
// join game) from what it receives; takes the heartbeat silently; keeps every other request
// unanswered and prints it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace GameServer
{
    /// <summary>
    /// Listens on 127.0.0.1 and speaks the session framing of the client (VelbeLio): a request is
    /// the begin tag, the body's length, then the body (command id, fields); a reply is the begin
    /// tag, the whole packet's length, the command id, then the fields. Numbers are big-endian,
    /// strings a 16-bit length and UTF-8. The roles live in memory for the server's run.
    /// The command ids and field orders are the client's guesses (HKMSGCODEDEFINE, the C1000xx
    /// parsers): both ends only need to agree.
    /// </summary>
    public class Server
    {
        public const short BeginTag = 0x4B48;
        public const int Login = 100001;
        public const int RoleList = 100003;
        public const int CreateRole = 100004;
        public const int DeleteRole = 100005;
        public const int JoinGame = 100006;
        public const int Heart = 100007;
        public const int Key = 100013;

        /// <summary>The scene a joined hero enters.</summary>
        public const string CityScene = "HKScene_MainCity";

        public const int ServerId = 1;

        private class Role
        {
            public int id;
            public string name;
            public int occupation;
            public int level = 1;
        }

        private readonly TcpListener listener;
        private readonly Dictionary<string, List<Role>> roles = new Dictionary<string, List<Role>>();
        private readonly Dictionary<string, int> lastJoined = new Dictionary<string, int>();
        private readonly List<byte[]> unanswered = new List<byte[]>();
        private readonly Random random = new Random();
        private int nextRoleId = 1;
        private NetworkStream client;
        private string account;

        /// <summary>Where the server prints what it does; the console unless set.</summary>
        public Action<string> Print = Console.WriteLine;

        /// <summary>A server on this port of 127.0.0.1; port 0 takes a free one.</summary>
        public Server(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port
        {
            get { return ((IPEndPoint)listener.LocalEndpoint).Port; }
        }

        /// <summary>Starts listening; each client connection is served on its own thread, the last one is the one Send writes to.</summary>
        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true, Name = "GameServer.Accept" }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient peer = listener.AcceptTcpClient();
                    peer.NoDelay = true;
                    new Thread(() => Serve(peer.GetStream())) { IsBackground = true, Name = "GameServer.Client" }.Start();
                }
            }
            catch (Exception)
            {
            }
        }

        private void Serve(NetworkStream stream)
        {
            lock (this)
            {
                client = stream;
            }
            Print("client connected");
            try
            {
                while (true)
                {
                    byte[] header = ReadExactly(stream, 4);
                    byte[] body = ReadExactly(stream, (header[2] << 8) | header[3]);
                    lock (this)
                    {
                        if (stream == client)
                        {
                            Handle(body);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Print("client disconnected: " + e.Message);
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

        private void Handle(byte[] body)
        {
            Reader r = new Reader(body);
            switch (r.Cmd)
            {
                case Login:
                    account = r.ReadString();
                    Print("login " + account);
                    Send(Login, new Writer().Int(ServerId).String("127.0.0.1:" + Port));
                    // The key: platform "13", the server id, then three digits the client seeds its
                    // random numbers from (characters 4..6), then the time.
                    Send(Key, new Writer().String("13" + ServerId.ToString("D2") + random.Next(1000).ToString("D3") + DateTimeOffset.UtcNow.ToUnixTimeSeconds()));
                    SendRoleList();
                    break;
                case CreateRole:
                    {
                        Role role = new Role { id = nextRoleId++, name = r.ReadString(), occupation = r.ReadByte() };
                        AccountRoles().Add(role);
                        Print("create role " + role.id + " " + role.name + " occupation " + role.occupation);
                        Send(CreateRole, Record(new Writer(), role));
                    }
                    break;
                case DeleteRole:
                    {
                        int id = r.ReadInt();
                        int removed = AccountRoles().RemoveAll(x => x.id == id);
                        Print("delete role " + id + (removed == 0 ? " (none)" : ""));
                        Send(DeleteRole, new Writer().Int(removed == 0 ? 0 : id));
                    }
                    break;
                case JoinGame:
                    {
                        int id = r.ReadInt();
                        Role role = AccountRoles().Find(x => x.id == id);
                        if (role == null)
                        {
                            Print("join: no role " + id);
                            break;
                        }
                        lastJoined[account ?? string.Empty] = id;
                        Print("join " + role.id + " " + role.name + " into " + CityScene);
                        Send(JoinGame, Record(new Writer(), role).String(CityScene));
                    }
                    break;
                case Heart:
                    // The client reads no reply to its beat (no parser names 100007): taken, not answered.
                    break;
                default:
                    lock (unanswered)
                    {
                        unanswered.Add(body);
                    }
                    Print("request " + r.Cmd + " (" + (body.Length - 4) + " bytes)" + (body.Length > 4 ? ": " + BitConverter.ToString(body, 4) : ""));
                    break;
            }
        }

        private List<Role> AccountRoles()
        {
            string key = account ?? string.Empty;
            List<Role> list;
            if (!roles.TryGetValue(key, out list))
            {
                list = new List<Role>();
                roles[key] = list;
            }
            return list;
        }

        // A role as the client's parsers read it: id, name, occupation, level.
        private static Writer Record(Writer w, Role role)
        {
            return w.Int(role.id).String(role.name).Int(role.occupation).Int(role.level);
        }

        private void SendRoleList()
        {
            List<Role> list = AccountRoles();
            int last;
            lastJoined.TryGetValue(account ?? string.Empty, out last);
            Writer w = new Writer().Short((short)list.Count);
            foreach (Role role in list)
            {
                Record(w, role).Int(role.id == last ? 1 : 0);
            }
            Send(RoleList, w);
        }

        /// <summary>The next request with this command id that the server didn't answer, taken out of the kept ones; null if none came.</summary>
        public byte[] Take(int cmd)
        {
            lock (unanswered)
            {
                int at = unanswered.FindIndex(b => new Reader(b).Cmd == cmd);
                if (at < 0)
                {
                    return null;
                }
                byte[] body = unanswered[at];
                unanswered.RemoveAt(at);
                return body;
            }
        }

        /// <summary>Whether an unanswered request with this command id is kept.</summary>
        public bool Has(int cmd)
        {
            lock (unanswered)
            {
                return unanswered.Exists(b => new Reader(b).Cmd == cmd);
            }
        }

        /// <summary>Forgets the unanswered requests kept so far.</summary>
        public void Clear()
        {
            lock (unanswered)
            {
                unanswered.Clear();
            }
        }

        /// <summary>Sends a packet to the connected client: this command id and these field bytes.</summary>
        public void Send(int cmd, byte[] fields)
        {
            int len = 8 + fields.Length;
            byte[] packet = new byte[len];
            packet[0] = (byte)(BeginTag >> 8);
            packet[1] = unchecked((byte)BeginTag);
            packet[2] = (byte)(len >> 8);
            packet[3] = (byte)len;
            packet[4] = (byte)(cmd >> 24);
            packet[5] = (byte)(cmd >> 16);
            packet[6] = (byte)(cmd >> 8);
            packet[7] = (byte)cmd;
            Array.Copy(fields, 0, packet, 8, fields.Length);
            lock (this)
            {
                if (client == null)
                {
                    throw new InvalidOperationException("no client connected");
                }
                client.Write(packet, 0, packet.Length);
            }
        }

        /// <summary>Closes the server's end of the connected client's link (the client sees it dropped).</summary>
        public void Drop()
        {
            lock (this)
            {
                if (client != null)
                {
                    client.Close();
                    client = null;
                }
            }
        }

        private void Send(int cmd, Writer w)
        {
            Send(cmd, w.ToArray());
        }

        /// <summary>Fields written as the client reads them.</summary>
        public class Writer
        {
            private readonly MemoryStream m = new MemoryStream();

            public Writer Int(int v) { return Big(BitConverter.GetBytes(v)); }
            public Writer Short(short v) { return Big(BitConverter.GetBytes(v)); }
            public Writer Byte(byte v) { m.WriteByte(v); return this; }

            public Writer String(string s)
            {
                byte[] utf8 = Encoding.UTF8.GetBytes(s);
                m.WriteByte((byte)(utf8.Length >> 8));
                m.WriteByte((byte)utf8.Length);
                m.Write(utf8, 0, utf8.Length);
                return this;
            }

            private Writer Big(byte[] b)
            {
                if (BitConverter.IsLittleEndian)
                {
                    Array.Reverse(b);
                }
                m.Write(b, 0, b.Length);
                return this;
            }

            public byte[] ToArray() { return m.ToArray(); }
        }

        /// <summary>Fields read from a request body, after its command id.</summary>
        public class Reader
        {
            public readonly int Cmd;
            private readonly byte[] body;
            private int at = 4;

            public Reader(byte[] body)
            {
                this.body = body;
                Cmd = (body[0] << 24) | (body[1] << 16) | (body[2] << 8) | body[3];
            }

            public int ReadInt() { at += 4; return (body[at - 4] << 24) | (body[at - 3] << 16) | (body[at - 2] << 8) | body[at - 1]; }
            public byte ReadByte() { return body[at++]; }

            public string ReadString()
            {
                int n = (body[at] << 8) | body[at + 1];
                at += 2;
                string s = Encoding.UTF8.GetString(body, at, n);
                at += n;
                return s;
            }
        }
    }
}
