using BelveLia.Common;
using BelveLia.Common.Enums;
using BelveLia.Networking;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace BelveLia.Threading
{
    /// <summary>
    /// Polls once a second and moves through states: game not running, main menu with one UDP port,
    /// then two ports where the port that is not the menu one is sniffed for the remote server.
    /// </summary>
    public class SoTServerFinderThreadBackup : BaseThread, INotifyPropertyChanged
    {
        private AppPreferences ApplicationPreferences { get; set; }

        private SoTStateEnum _sotGameStatus;
        public SoTStateEnum SoTGameStatus { get { return _sotGameStatus; } set { SetPropertyField("SoTGameStatus", ref _sotGameStatus, value); } }
        /// <summary>
        /// Recorded in the one-port state and kept across later passes; it is cleared only when the
        /// game or all its ports disappear.
        /// </summary>
        public int? LocalUdpPortMainMenu { get; set; }
        public IPEndPoint LocalEndpoint { get; set; }
        public IPEndPoint RemoteSoTServerEndpoint { get; set; }

        public SoTServerFinderThreadBackup(AppPreferences prefs)
        {
            ApplicationPreferences = prefs;
            SoTGameStatus = default(SoTStateEnum);
        }
        // Method that gets called every thread loop iteration where you can make your thread work
        protected override void ThreadContinousLoop()
        {
            while (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
            {
                try
                {
                    var sotProcess = SoTProcessHelper.GetSotProcess();
                    if (sotProcess == null)
                    {
                        LocalUdpPortMainMenu = null;
                        LocalEndpoint = null;
                        RemoteSoTServerEndpoint = null;
                        SoTGameStatus = SoTStateEnum.Closed;
                    }
                    else
                    {
                        var udps = new List<TCPUDPConnection>();
                        if (ApplicationPreferences.ServerDetectionMethod == ServerDetectionMethodEnum.NetstatUDPHelper)
                        {
                            // Only IPv4 local bindings are kept; with any other detection method
                            // the list stays empty and the status becomes Starded.
                            udps = NetstatUDPHelper.GetUdpPortsOfPid(sotProcess.Id).Where(x => x.Local.Address.AddressFamily == AddressFamily.InterNetwork).ToList();
                        }
                        if (udps.Count == 0)
                        {
                            LocalUdpPortMainMenu = null;
                            LocalEndpoint = null;
                            RemoteSoTServerEndpoint = null;
                            SoTGameStatus = SoTStateEnum.Starded;
                        }
                        else if (udps.Count == 1)//main menu as only one udp port is open.
                        {
                            LocalUdpPortMainMenu = udps[0].Local.Port; LocalEndpoint = null;
                            RemoteSoTServerEndpoint = null;
                            SoTGameStatus = SoTStateEnum.InMainMenu;
                        }
                        else if (udps.Count == 2 && !LocalUdpPortMainMenu.HasValue)//main menu.
                        {
                            LocalEndpoint = null;
                            RemoteSoTServerEndpoint = null;
                            SoTGameStatus = SoTStateEnum.InMainMenu;
                        }
                        else if (udps.Count == 2 && LocalUdpPortMainMenu.HasValue)//the main menu udpPort needs to be ignored and the other checked for remote endpoint
                        {
                            var localIps = Dns.GetHostEntry(Dns.GetHostName()).AddressList.Where(al => al.AddressFamily == AddressFamily.InterNetwork);//get all ip addresses you have 
                            //make sure local endpoint is still working// perhaps redundant
                            var existingLocalEndPointOpen = LocalEndpoint != null && udps.Any(udpConn => udpConn.Local.Port == LocalEndpoint.Port);
                            // While the found local port is still open nothing is sniffed again
                            // and the previous remote endpoint and status are kept.
                            if (!existingLocalEndPointOpen)
                            {
                                //look for game server port until found
                                var ret = String.Empty;
                                foreach (var udpPort in udps)//check both ports
                                {
                                    //skip the main menu
                                    if (LocalUdpPortMainMenu.HasValue && LocalUdpPortMainMenu == udpPort.Local.Port)
                                    {
                                        continue;
                                    }
                                    foreach (var ip in localIps)
                                    {
                                        // Each attempt captures the first packet seen on that
                                        // address, which may belong to other traffic, so a few
                                        // tries are made; each try can wait 500 ms.
                                        for (var i = 0; i < 3; i++)//try maybe 3 times to get it right 
                                        {
                                            ret = FindRemoteEndpoint(ip, udpPort.Local.Port.ToString());
                                            if (!String.IsNullOrEmpty(ret))
                                            {
                                                break;
                                            }
                                        }
                                        if (!String.IsNullOrEmpty(ret))//we have hope if the ip and udpPort wasnt null
                                        {
                                            var remotePort = int.Parse(ret.Substring(ret.IndexOf(":") + 1));
                                            // Ports outside 30000 to 39999 are rejected and the
                                            // next local address is tried; ret is cleared so the
                                            // checks below do not take it as found.
                                            if (remotePort < 30000 || remotePort >= 40000)
                                            {
                                                ret = String.Empty;
                                                continue;
                                            }
                                            else
                                            {
                                                LocalEndpoint = new IPEndPoint(ip, udpPort.Local.Port);
                                                break;
                                            }
                                        }
                                    }
                                    if (!String.IsNullOrEmpty(ret))
                                    {
                                        break;
                                    }
                                }
                                if (!string.IsNullOrEmpty(ret))
                                {
                                    var ip = ret.Substring(0, ret.IndexOf(":"));
                                    var port = int.Parse(ret.Substring(ret.IndexOf(":") + 1));
                                    RemoteSoTServerEndpoint = new IPEndPoint(IPAddress.Parse(ip), port);
                                    SoTGameStatus = SoTStateEnum.InGame;
                                }
                                else
                                {
                                    // Nothing matched, so fall back to the menu state; the
                                    // recorded menu port is kept for the next pass.
                                    LocalEndpoint = null;
                                    RemoteSoTServerEndpoint = null;
                                    SoTGameStatus = SoTStateEnum.InMainMenu;
                                }
                            }
                        }
                        else
                        {
                            // Reached when the game has more than two UDP ports.
                            LocalEndpoint = null;
                            RemoteSoTServerEndpoint = null;
                            SoTGameStatus = SoTStateEnum.Corrupted;
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Warn($"SoT Server Finder Thread error = {ex.Message}");
                }
                // Also reached after an exception, so a failing pass is retried a second later.
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Returns "address:port" of the other side of the first UDP packet using the given local
        /// port, or "" on timeout, a non-UDP packet, an unrelated packet or any error.
        /// </summary>
        private string FindRemoteEndpoint(IPAddress ip, string port) // found the proper SoT Session. Currently just returns the first one.
        {
            try
            {
                // creates a new socket/////REFERENCE:https://docs.microsoft.com/en-us/windows/win32/winsock/ipproto-ip-socket-options
                using (var s = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.IP))
                {
                    s.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AcceptConnection, true);
                    // Receive-all needs the socket bound to a specific local address; port 0
                    // because raw sockets have no port.
                    s.Bind(new IPEndPoint(ip, 0));
                    // initialize arguments for ioctrl for recieve all //REF https://docs.microsoft.com/en-us/windows/win32/winsock/sio-rcvall
                    var byteIn = new byte[] { 01, 00, 00, 00 };
                    var byteOut = new byte[4];
                    s.IOControl(IOControlCode.ReceiveAll, byteIn, byteOut);
                    var buffer = new byte[1024];
                    // A timeout makes Receive throw, which is treated as no result.
                    s.ReceiveTimeout = 500;
                    try
                    {
                        s.Receive(buffer);// recieve buffer
                    }
                    catch (Exception)
                    {
                        return "";
                    }

                    // Offset 9 of the IPv4 header is the protocol field; 17 means UDP.
                    if (buffer.Skip(9).First() == 17) //make sure its UDP
                    {
                        // swap src and dest ip's and ports. Ports are being swapped with ntoh to get it to UInt16, which we use for cmp. Additionally we cast to str here too
                        var srcIp = new IPAddress(BitConverter.ToUInt32(buffer, 16)).ToString();
                        var srcPort = ((ushort)IPAddress
                            .NetworkToHostOrder(BitConverter.ToInt16(buffer, 22))).ToString();
                        var dstIp = new IPAddress(BitConverter.ToUInt32(buffer, 12)).ToString();
                        var dstPort = ((ushort)IPAddress
                            .NetworkToHostOrder(BitConverter.ToInt16(buffer, 20))).ToString();

                        // since indexes are in network Big-endian or smthn we store the ip src port dest ip and compare to destport that we checked for, and returns srcip::srcport, otherwise vice-versa
                        if (dstPort == port) //cool if our source local udp port with sot mathched buffer it means its the server
                            return srcIp + ":" + srcPort;
                        // Our port as the header's destination means an incoming packet, so the
                        // remote side is the header's source.
                        if (srcPort == port)//same thing except the host port and not the remote host port
                            return dstIp + ":" + dstPort;
                        return "";
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error($"SoT Server Finder Thread - Finding EndPoint error = {ex.Message}");
            }
            return "";
        }


        #region Property Change Events
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected void SetPropertyField<T>(string propertyName, ref T field, T newValue)
        {
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
