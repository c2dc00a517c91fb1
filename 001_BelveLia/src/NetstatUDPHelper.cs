/*
 * Finds the local UDP endpoints that one process has open by running netstat through cmd.exe and
 * parsing its text output. Each output line is split on whitespace into protocol, local endpoint,
 * remote endpoint, an optional state and the PID. Only UDP rows whose PID column equals the given
 * pid exactly are kept. Each kept local endpoint is then parsed into an address and a port and
 * wrapped in a TCPUDPConnection tagged with the local host name and the pid. Rows that fail to
 * parse are dropped silently, so the returned list may be empty but is never null.
 */
using BelveLia.Networking;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Text.RegularExpressions;

namespace BelveLia
{
    class NetstatUDPHelper
    {
        public static List<TCPUDPConnection> GetUdpPortsOfPid(int pid)
        {
            List<NetstatEntity> netStatPortTotal = new List<NetstatEntity>();
            using (Process p = new Process())
            {
                ProcessStartInfo ps = new ProcessStartInfo();
                // findstr keeps any line that contains the pid as text, so pid 12 also matches
                // lines with PID 123 or port 1234; the exact PID comparison further down removes
                // those.
                ps.Arguments = string.Format(@"/C netstat.exe -ano | findstr ""{0}""", pid);
                ps.FileName = "cmd.exe";
                ps.UseShellExecute = false;
                ps.CreateNoWindow = true;
                ps.WindowStyle = ProcessWindowStyle.Hidden;
                ps.RedirectStandardInput = true;
                ps.RedirectStandardOutput = true;
                ps.RedirectStandardError = true;

                p.StartInfo = ps;
                p.Start();

                // Standard output is read to its end before standard error, and the two are joined
                // into one text to split.
                string stdOutput = p.StandardOutput.ReadToEnd() + p.StandardError.ReadToEnd();

                // A trailing line break leaves an empty last element; it splits into a single
                // field and is skipped by the length check.
                string[] strArr = Regex.Split(stdOutput, "\r\n");

                for (int i = 0; i < strArr.Length; i++)
                {
                    string[] infoArr = Regex.Split(strArr[i].Trim(), @"\s+");

                    if (infoArr.Length >= 4)
                    {
                        NetstatEntity netstat = new NetstatEntity();
                        netstat.Protocol = infoArr[0];
                        netstat.LocalEndpoint = infoArr[1];
                        netstat.RemoteEndpoint = infoArr[2];
                        if (infoArr.Length == 4)
                        {
                            netstat.State = string.Empty;
                            netstat.PID = infoArr[3];
                        }
                        else
                        {
                            netstat.State = infoArr[3];
                            netstat.PID = infoArr[4];
                        }
                        if (netstat.Protocol == "UDP" && netstat.PID == pid.ToString())
                        {
                            netStatPortTotal.Add(netstat);
                        }
                    }
                }
            }

            /// Get Local IP Address
            List<TCPUDPConnection> localConnexions = new List<TCPUDPConnection>();
            foreach (NetstatEntity entity in netStatPortTotal)
            {
                try
                {
                    // The last colon separates the port, so colons inside an IPv6 address stay in
                    // the address part; a row that fails to parse is skipped by the empty catch.
                    int lastColonIdx = entity.LocalEndpoint.LastIndexOf(':');
                    var ipAddr = IPAddress.Parse(entity.LocalEndpoint.Substring(0, lastColonIdx));
                    int port = int.Parse(entity.LocalEndpoint.Substring(lastColonIdx + 1));
                    TCPUDPConnection conn = new TCPUDPConnection(Networking.Utils.GetLocalHostName());
                    conn.Protocol = Protocol.UDP;
                    conn.Local = new IPEndPoint(ipAddr, port);
                    conn.PID = pid;
                    localConnexions.Add(conn);
                }
                catch (Exception)
                {
                }
            }
            return localConnexions;
        }
    }
}
