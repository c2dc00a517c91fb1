// Stand-in of Vanara.PInvoke.IpHlpApi (the Windows IP helper), with only what VanaraUDPHelper
// calls: the UDP table with each socket's owning process, read here from the kernel's socket tables
// (/proc/net/udp and udp6) and the sockets each process holds (/proc/<pid>/fd).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;

namespace Vanara.PInvoke
{
    public static class IpHlpApi
    {
        public enum UDP_TABLE_CLASS
        {
            UDP_TABLE_OWNER_PID = 1
        }

        public struct MIB_UDPROW_OWNER_PID
        {
            public IPAddress dwLocalAddr;
            public ushort dwLocalPort;
            public uint dwOwningPid;
        }

        public class MIB_UDPTABLE_OWNER_PID : IEnumerable<MIB_UDPROW_OWNER_PID>
        {
            internal List<MIB_UDPROW_OWNER_PID> Rows = new List<MIB_UDPROW_OWNER_PID>();

            public IEnumerator<MIB_UDPROW_OWNER_PID> GetEnumerator() => Rows.GetEnumerator();

            IEnumerator IEnumerable.GetEnumerator() => Rows.GetEnumerator();
        }

        /// <summary>
        /// The UDP sockets of both address families with the process that holds each.
        /// </summary>
        public static MIB_UDPTABLE_OWNER_PID GetExtendedUdpTable(UDP_TABLE_CLASS tableClass)
        {
            var owners = new Dictionary<string, uint>();
            foreach (string proc in Directory.GetDirectories("/proc"))
            {
                uint pid;
                if (!uint.TryParse(Path.GetFileName(proc), out pid)) continue;
                try
                {
                    foreach (string fd in Directory.GetFiles(Path.Combine(proc, "fd")))
                    {
                        string target = ReadLink(fd);
                        if (target != null && target.StartsWith("socket:[")) owners[target.Substring(8).TrimEnd(']')] = pid;
                    }
                }
                catch (Exception)
                {
                    // another user's process, or one that ended meanwhile
                }
            }

            var table = new MIB_UDPTABLE_OWNER_PID();
            foreach (string file in new[] { "/proc/net/udp", "/proc/net/udp6" })
            {
                if (!File.Exists(file)) continue;
                foreach (string line in File.ReadAllLines(file).Skip(1))
                {
                    string[] cols = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                    uint pid;
                    if (cols.Length < 10 || !owners.TryGetValue(cols[9], out pid)) continue;
                    string[] local = cols[1].Split(':');
                    table.Rows.Add(new MIB_UDPROW_OWNER_PID
                    {
                        dwLocalAddr = ParseAddress(local[0]),
                        dwLocalPort = ushort.Parse(local[1], NumberStyles.HexNumber),
                        dwOwningPid = pid
                    });
                }
            }
            return table;
        }

        /// <summary>
        /// The kernel writes an address as 32-bit words in host (little-endian) order.
        /// </summary>
        private static IPAddress ParseAddress(string hex)
        {
            byte[] bytes = new byte[hex.Length / 2];
            for (int word = 0; word < bytes.Length / 4; word++)
                for (int b = 0; b < 4; b++)
                    bytes[word * 4 + b] = byte.Parse(hex.Substring(word * 8 + (3 - b) * 2, 2), NumberStyles.HexNumber);
            return new IPAddress(bytes);
        }

        [System.Runtime.InteropServices.DllImport("libc", SetLastError = true)]
        private static extern long readlink(string path, byte[] buffer, ulong size);

        private static string ReadLink(string path)
        {
            byte[] buffer = new byte[256];
            long length = readlink(path, buffer, (ulong)buffer.Length);
            return length <= 0 ? null : System.Text.Encoding.ASCII.GetString(buffer, 0, (int)length);
        }
    }
}
