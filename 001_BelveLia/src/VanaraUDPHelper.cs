using BelveLia.Networking;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using static Vanara.PInvoke.IpHlpApi;

namespace BelveLia
{
    /// <summary>
    /// Lists a process's UDP ports through the IP helper's UDP table, without running netstat.
    /// </summary>
    class VanaraUDPHelper
    {
        public static List<TCPUDPConnection> GetUdpConnections(int pid)
        {
            return GetExtendedUdpTable(UDP_TABLE_CLASS.UDP_TABLE_OWNER_PID)
                .Where(row => row.dwOwningPid == pid)
                .Select(row => new TCPUDPConnection(Networking.Utils.GetLocalHostName())
                {
                    Protocol = Protocol.UDP,
                    Local = new IPEndPoint(row.dwLocalAddr, row.dwLocalPort),
                    PID = pid
                }).ToList();
        }
    }
}
