// Stand-in: starts the replacement of the BelveLia web service on 127.0.0.1.
// Usage: LobbyService.exe <port> [data file]; the data file defaults to service-data.json beside it.
using System;
using System.IO;
using System.Threading;

namespace BelveLia.Stubs.LobbyService
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(args[0]);
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "service-data.json");
            var server = new LobbyServer(dataFile);
            server.Start(port);
            Console.WriteLine($"LobbyService listening on http://127.0.0.1:{port}/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
