using System.Net;

namespace BelveLia.Networking
{
    public enum Protocol
    {
        TCP,
        UDP
    }

    /// <summary>
    /// One socket of a process on this machine: its protocol, local endpoint and owning process.
    /// </summary>
    public class TCPUDPConnection
    {
        public string HostName { get; }
        public Protocol Protocol { get; set; }
        public IPEndPoint Local { get; set; }
        public int PID { get; set; }

        public TCPUDPConnection(string hostName)
        {
            HostName = hostName;
        }
    }
}
