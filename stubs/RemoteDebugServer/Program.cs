// Stand-in for the remote-debugging server: see RemoteDebugServer.cs.
using System;
using System.Threading;

namespace RemoteDebugServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port;
            if (args.Length != 1 || !int.TryParse(args[0], out port))
            {
                Console.WriteLine("usage: RemoteDebugServer.exe PORT");
                return 2;
            }
            using (new RemoteDebugServer(port, Console.WriteLine))
            {
                Console.WriteLine("listening on ws://127.0.0.1:" + port + "/");
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
