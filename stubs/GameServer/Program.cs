// Stand-in for the game server: the console program. Start it before the Player:
//   dotnet run --project stubs/GameServer -- 9000
using System;
using System.Threading;

namespace GameServer
{
    public static class Program
    {
        /// <summary>The client's default port (PlayerPrefs server_port unless set).</summary>
        public const int DefaultPort = 9000;

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : DefaultPort;
            Server server = new Server(port);
            server.Start();
            Console.WriteLine("game server stand-in listening on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
