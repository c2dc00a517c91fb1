/*
 * Tracks the state of a running game client once a second, from the client's process and its local
 * UDP sockets. Each pass looks up the process, lists its UDP connections by the preferred
 * detection method, and groups them by local port. A branch is then chosen from the connection
 * counts and from what earlier passes stored. First it picks a main-menu port and a set of ports
 * to skip. It then sniffs raw IPv4 traffic to find the remote endpoint of the one remaining port.
 * Because the fields carry over from pass to pass, the same snapshot can lead to different states,
 * and the branch order matters.
 */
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
    /// Polls once a second for the game process and its UDP ports, and moves SoTGameStatus through
    /// the Closed, Starded, Initializing, InMainMenu and InGame states. Only SoTGameStatus raises
    /// PropertyChanged; the other properties change without notice.
    /// </summary>
    public class SoTServerFinderThread : BaseThread, INotifyPropertyChanged
    {

        /// <summary>
        /// Backing field for SoTGameStatus. It is written only through SetPropertyField, so
        /// PropertyChanged fires only when the stored value actually changes.
        /// </summary>
        private SoTStateEnum _sotGameStatus;
        private AppPreferences ApplicationPreferences { get; set; }
        public SoTStateEnum SoTGameStatus { get => _sotGameStatus; set => SetPropertyField("SoTGameStatus", ref _sotGameStatus, value); }
        /// <summary>
        /// Local port seen with more than one connection when the main menu was detected. Null
        /// until then, and reset whenever the process or all its UDP ports disappear.
        /// </summary>
        public int? LocalUdpPortMainMenu { get; set; }
        public IPEndPoint LocalEndpoint { get; set; }
        public IPEndPoint RemoteSoTServerEndpoint { get; set; }
        public bool IsInitialized { get; set; } = false;
        public Process SotGame { get; set; }
        /// <summary>
        /// Ports that had exactly one connection when the main menu was detected, minus those that
        /// then showed a remote endpoint. GetPotentialUdpConnections skips these when it looks for
        /// the game port.
        /// </summary>
        public List<int> PortsToIgnored { get; set; } = new List<int>();

        /// <summary>
        /// Replaced with a new list on every pass rather than cleared, so a reader that holds the
        /// old reference keeps the previous snapshot.
        /// </summary>
        public List<TCPUDPConnection> UdpConnections = new List<TCPUDPConnection>();



        public SoTServerFinderThread(AppPreferences prefs)
        {
            ApplicationPreferences = prefs;
            // Assigning through the property goes through SetPropertyField, so this raises
            // PropertyChanged only if Undefined differs from the field's default. Nothing can be
            // subscribed yet at this point.
            SoTGameStatus = SoTStateEnum.Undefined;
        }

        /// <summary>
        /// Runs until the cancellation token is signalled. Exceptions from any step are logged as
        /// warnings and the loop goes on, and the one-second sleep runs after both success and
        /// failure.
        /// </summary>
        protected override void ThreadContinousLoop()
        {
            IsInitialized = false;
            int initCount = 0;
            while (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
            {
                try
                {
                    // A null result means the process is not running, so every derived value is
                    // reset and detection starts again from scratch.
                    SotGame = SoTProcessHelper.GetSotProcess();
                    if (SotGame == null)
                    {
                        LocalUdpPortMainMenu = null;
                        LocalEndpoint = null;
                        RemoteSoTServerEndpoint = null;
                        SoTGameStatus = SoTStateEnum.Closed;
                        PortsToIgnored.Clear();
                        initCount = 0;
                        IsInitialized = false;
                        UdpConnections = new List<TCPUDPConnection>();
                    }
                    else
                    {
                        // The list is rebuilt on every pass. If the preference matches neither
                        // detection method, it stays empty and the state drops to Starded.
                        UdpConnections = new List<TCPUDPConnection>();
                        if(ApplicationPreferences.ServerDetectionMethod == ServerDetectionMethodEnum.NetstatUDPHelper)
                        {
                            UdpConnections = NetstatUDPHelper.GetUdpPortsOfPid(SotGame.Id);
                        }
                        if (ApplicationPreferences.ServerDetectionMethod == ServerDetectionMethodEnum.VanaraUDPHelper)
                        {
                            UdpConnections = VanaraUDPHelper.GetUdpConnections(SotGame.Id);
                        }

                        // Counts connections per local port. For example, connections on local
                        // ports 50000, 50000 and 50001 give {50000: 2, 50001: 1}. The later
                        // branches test these counts.
                        List<PortCount> portCounts = UdpConnections.GroupBy(x => x.Local.Port).Select(x => new PortCount
                        {
                            Port = x.Key,
                            Count = x.Count()
                        }).ToList();

                        // game has just starting, no udp port yet
                        if (UdpConnections.Count == 0)
                        {
                            LocalUdpPortMainMenu = null;
                            LocalEndpoint = null;
                            RemoteSoTServerEndpoint = null;
                            SoTGameStatus = SoTStateEnum.Starded;
                            PortsToIgnored.Clear();
                            IsInitialized = false;
                            initCount = 0;
                        }
                        else if (!IsInitialized)
                        {
                            // The first 10 passes with UDP ports only report Initializing. At one pass
                            // per second, that is about 10 seconds before any port is assigned.
                            LocalUdpPortMainMenu = null;
                            LocalEndpoint = null;
                            RemoteSoTServerEndpoint = null;
                            SoTGameStatus = SoTStateEnum.Initializing;
                            PortsToIgnored.Clear();

                            // The counter is reset only in the no-process and no-UDP branches. If
                            // the ports vanish for a single pass, the 10-pass wait starts over.
                            initCount++;
                            if (initCount >= 10)
                            {
                                IsInitialized = true;
                            }
                        }
                        // we found the port lock on main menu
                        else if (SoTGameStatus == SoTStateEnum.Initializing && IsInitialized && LocalUdpPortMainMenu == null && portCounts.Any(x => x.Count > 1))
                        {
                            // If several ports have more than one connection, the first group in
                            // enumeration order wins.
                            LocalUdpPortMainMenu = portCounts.First(x => x.Count > 1).Port;
                            PortsToIgnored = portCounts.Where(x => x.Count == 1).Select(x => x.Port).ToList();
                            // Sorting is required for the gap scan below, which compares each port
                            // with its neighbour.
                            PortsToIgnored.Sort();

                            // we could still have detected the remote endpoint first, check if its in the PortsToIgnored
                            if (PortsToIgnored.Count > 0)
                            {
                                // Gap scan. A single ignored port is always checked. For sorted
                                // [5000, 5001, 5005], only 5005 is checked (5005 - 5001 = 4). For
                                // [5000, 5003], the gap sits at i == 1, so both are checked. For
                                // [5000, 5001, 5002], nothing is checked.
                                int previous = PortsToIgnored[0];
                                List<int> portsToVerify = new List<int>();
                                if (PortsToIgnored.Count == 1)
                                {
                                    portsToVerify.Add(previous);
                                }
                                else
                                {
                                    for (int i = 1; i < PortsToIgnored.Count; i++)
                                    {
                                        if (PortsToIgnored[i] - previous > 1)
                                        {
                                            if (i == 1)
                                            {
                                                portsToVerify.Add(PortsToIgnored[0]);
                                                portsToVerify.Add(PortsToIgnored[1]);

                                            }
                                            else
                                                portsToVerify.Add(PortsToIgnored[i]);

                                        }
                                        previous = PortsToIgnored[i];

                                    }
                                }


                                // If no port was picked, this list is empty, and the loop below
                                // makes three calls that each return nothing.
                                var potentialUdpConnections = UdpConnections.Where(x => portsToVerify.Contains(x.Local.Port)).ToList();
                                List<int> localPortWithValidRemoteEndpoints = new List<int>();

                                // try up to 3 times to find the remote endpoint
                                int tries = 0;
                                // Stops after the first attempt that yields any remote endpoint,
                                // or after three attempts. Each attempt can itself sniff up to
                                // three packets per connection and per local address.
                                while (localPortWithValidRemoteEndpoints.Count < 1)
                                {
                                    var endpoints = GetLocalAndRemoteEndpoints(potentialUdpConnections);
                                    localPortWithValidRemoteEndpoints = endpoints.Where(x => x.RemoteEndpoint != null).Select(x => x.LocalPort).ToList();
                                    tries++;
                                    if (tries == 3)
                                    {
                                        break;
                                    }
                                }


                                // Ports that answered with a server endpoint are taken back out of
                                // the skip list, so the game-port branch can pick them up on later
                                // passes.
                                PortsToIgnored.RemoveAll(x => localPortWithValidRemoteEndpoints.Contains(x));

                            }

                            LocalEndpoint = null;
                            RemoteSoTServerEndpoint = null;
                            SoTGameStatus = SoTStateEnum.InMainMenu;
                        }
                        else if (UdpConnections.Count > 0 && LocalUdpPortMainMenu == null)
                        {
                            // starting fresh, it seems we're unable to get the main menu port
                            // try some sanity checks
                            if (portCounts.Count == 1 && portCounts[0].Count == 2)
                            {

                                LocalUdpPortMainMenu = portCounts[0].Port;
                                LocalEndpoint = null;
                                RemoteSoTServerEndpoint = null;
                                SoTGameStatus = SoTStateEnum.InMainMenu;
                            }
                            else if (portCounts.Count == 2 && portCounts.Any(x => x.Count > 1))
                            {
                                LocalUdpPortMainMenu = portCounts.First(x => x.Count > 1).Port;
                                LocalEndpoint = null;
                                RemoteSoTServerEndpoint = null;
                                SoTGameStatus = SoTStateEnum.InMainMenu;
                            }
                            else
                            {
                                LocalEndpoint = null;
                                RemoteSoTServerEndpoint = null;
                                // Neither pattern matched. On the next pass this branch is reached
                                // again, because the state is no longer Initializing.
                                SoTGameStatus = SoTStateEnum.MainMenuNotLoaded;
                            }

                        }
                        else if (UdpConnections.Count >= 2 && LocalUdpPortMainMenu != null)
                        {
                            // Candidates are connections whose local port is neither ignored nor
                            // the main-menu port.
                            var potentialUdpConnections = GetPotentialUdpConnections(UdpConnections);

                            if (potentialUdpConnections.Count == 0)
                            {
                                LocalEndpoint = null;
                                RemoteSoTServerEndpoint = null;
                                SoTGameStatus = SoTStateEnum.InMainMenu;
                            }
                            else if (potentialUdpConnections.Count == 1)
                            {
                                // found single port, verify its a remote endpoint
                                if (LocalEndpoint == null)
                                {
                                    // Sniffing runs only while no endpoint is known. Once InGame
                                    // is reached, later passes with the same single candidate
                                    // leave everything unchanged.
                                    var firstPotential = GetLocalAndRemoteEndpoints(potentialUdpConnections);
                                    var valid = firstPotential.FirstOrDefault(x => x.RemoteEndpoint != null);
                                    if (valid != null)
                                    {
                                        LocalEndpoint = valid.LocalEndpoint;
                                        RemoteSoTServerEndpoint = valid.RemoteEndpoint;
                                        SoTGameStatus = SoTStateEnum.InGame;
                                    }
                                    else
                                    {
                                        LocalEndpoint = null;
                                        RemoteSoTServerEndpoint = null;
                                        SoTGameStatus = SoTStateEnum.InMainMenu;
                                    }
                                }
                            }
                            else if (potentialUdpConnections.Count > 1)
                            {
                                LocalEndpoint = null;
                                RemoteSoTServerEndpoint = null;
                                SoTGameStatus = SoTStateEnum.Corrupted;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    Logger.Instance.Warn($"SoT Server Finder Thread error = {ex.Message}");
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// Keeps duplicates. Two connections on one candidate port count as two entries, which
        /// sends the caller to Corrupted.
        /// </summary>
        private List<TCPUDPConnection> GetPotentialUdpConnections(List<TCPUDPConnection> udpConnections)
        {
            var potentialUdpConnections = new List<TCPUDPConnection>();

            foreach (var udpConnection in udpConnections)
            {
                // if in the ignored list, then its not our port
                if (PortsToIgnored.Contains(udpConnection.Local.Port))
                    continue;
                // if equal to the main menu port, then its not the one we're looking for
                else if (udpConnection.Local.Port == LocalUdpPortMainMenu)
                    continue;
                else
                {
                    // else add it to our correct list
                    potentialUdpConnections.Add(udpConnection);
                }
            }
            return potentialUdpConnections;
        }

        /// <summary>
        /// Builds one entry per connection and local IPv4 address. Each entry has either a remote
        /// endpoint whose port is in 30000–39999, or a null remote endpoint when no packet matched.
        /// Entries whose sniffed port falls outside that range are left out.
        /// </summary>
        private List<LocalAndRemoteEndpoint> GetLocalAndRemoteEndpoints(List<TCPUDPConnection> potentialUdpConnections)
        {
            var results = new List<LocalAndRemoteEndpoint>();
            // All IPv4 addresses of this host, looked up by host name. Sniffing is tried on each
            // one, since the connection's bound address is not used.
            IEnumerable<IPAddress> ips = Dns.GetHostEntry(Dns.GetHostName())
                .AddressList.Where(al => al.AddressFamily == AddressFamily.InterNetwork);


            var clientip = string.Empty;
            foreach (var connection in potentialUdpConnections)
            {
                foreach (IPAddress ip in ips)
                {
                    var localAndRemote = new LocalAndRemoteEndpoint
                    {
                        LocalEndpoint = new IPEndPoint(ip, connection.Local.Port),
                        LocalIp = ip,
                        LocalPort = connection.Local.Port,
                        RemoteEndpoint = null,
                        RemoteIp = null,
                        RemotePort = null
                    };
                    // Each call examines a single packet, which is often for some other port, so
                    // up to three packets are tried before giving up on this address.
                    for (int i = 0; i < 3; ++i)
                    {
                        clientip = FindRemoteEndpoint(ip, connection.Local.Port.ToString());
                        if (!string.IsNullOrEmpty(clientip))
                            break;
                    }

                    if (!string.IsNullOrEmpty(clientip))
                    {
                        // The string has the form "address:port", so everything after the first
                        // colon is the port. For example, a suffix of "31234" gives 31234, which
                        // is in range and is kept.
                        int port = int.Parse(clientip.Substring(clientip.IndexOf(":") + 1));
                        if (port >= 30000 && port < 40000)
                        {

                            localAndRemote.RemoteIp = IPAddress.Parse(clientip.Substring(0, clientip.IndexOf(":")));
                            localAndRemote.RemotePort = port;
                            localAndRemote.RemoteEndpoint = new IPEndPoint(localAndRemote.RemoteIp, localAndRemote.RemotePort.Value);
                        }
                        else
                        {
                            // port is outside scope
                            clientip = string.Empty;
                            // Skips the Add below, so this address produces no entry at all for
                            // the connection.
                            continue;
                        }

                    }

                    results.Add(localAndRemote);
                }
            }
            return results;
        }

        /// <summary>
        /// Returns "address:port" for the peer of the first received IPv4 packet, if that packet is
        /// UDP and either of its ports equals the given port. Otherwise it returns an empty string.
        /// Any setup or socket error is logged and also gives an empty string.
        /// </summary>
        private string FindRemoteEndpoint(IPAddress ip, string port)
        {
            try
            {
                using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.IP))
                {
                    // A raw IP socket bound to the chosen local address and put into receive-all
                    // mode sees every IPv4 packet on that interface, not only those for this
                    // process.
                    socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AcceptConnection, true);
                    socket.Bind(new IPEndPoint(ip, 0));
                    byte[] byTrue = new byte[4] { 0x01, 0x00, 0x00, 0x00 };
                    byte[] byOut = new byte[4];
                    // The 4-byte input value of 1 switches the ReceiveAll control code on for this
                    // socket.
                    socket.IOControl(IOControlCode.ReceiveAll, byTrue, byOut);

                    byte[] buffer = new byte[1024];
                    // Waits at most 500 ms for a packet. A timeout throws, and the inner catch
                    // turns it into an empty result.
                    socket.ReceiveTimeout = 500;
                    try
                    {
                        socket.Receive(buffer);
                    }
                    catch (Exception)
                    {
                        return "";
                    }
                    //Protocol
                    if (buffer.Skip(9).First() != 0x11)
                        return "";

                    // Offset 16 is the destination address and offset 12 the source address.
                    // Offsets 20 and 22 are the UDP source and destination ports that follow a
                    // 20-byte IPv4 header. They are converted from network byte order.
                    string remoteip = new IPAddress(BitConverter.ToUInt32(buffer, 16)).ToString();
                    string remoteport = ((ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buffer, 22))).ToString();
                    string localip = new IPAddress(BitConverter.ToUInt32(buffer, 12)).ToString();
                    string localport = ((ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buffer, 20))).ToString();

                    // If the source port matches, the packet was sent from the watched port, so
                    // its destination is the peer. If the destination port matches, the source is
                    // the peer.
                    if (localport == port)
                        return remoteip + ":" + remoteport;
                    if (remoteport == port)
                        return localip + ":" + localport;
                    return "";
                }
            }
            catch (Exception ex)
            {
                Logger.Instance.Error($"SoT Server Finder Thread - Finding EndPoint error = {ex.Message}");
            }

            return "";
        }


        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name only when the new value differs under the
        /// default equality comparer. Assigning the same value again does nothing.
        /// </summary>
        protected void SetPropertyField<T>(string propertyName, ref T field, T newValue)
        {
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
