using System.Net;

namespace BelveLia.Networking
{
    /// <summary>
    /// A local game port and, once found, the game server it talks to.
    /// </summary>
    public class LocalAndRemoteEndpoint
    {
        public IPEndPoint LocalEndpoint { get; set; }
        public IPAddress LocalIp { get; set; }
        public int LocalPort { get; set; }
        public IPEndPoint RemoteEndpoint { get; set; }
        public IPAddress RemoteIp { get; set; }
        public int? RemotePort { get; set; }
    }
}
