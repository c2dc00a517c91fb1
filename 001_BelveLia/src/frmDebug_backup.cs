/*
 * Watches the process named by _sotProcessName once per second, lists its UDP sockets in a grid
 * and labels each local port as main menu, ignored or in game. A System.Timers.Timer raises
 * OnTimedEventUnlessBusy on a pool thread, which lets one tick run at a time and calls
 * OnTimedEvent. OnTimedEvent gets the process's UDP connections from the helper chosen in
 * ApplicationPreferences and waits ten ticks with connections before it classifies them. It then
 * picks the main-menu port, builds PortsToIgnored, and sniffs raw packets through
 * GetLocalAndRemoteEndpoints and FindRemoteEndpoint to find a remote endpoint for the remaining
 * port. Rows reach the grid through BeginInvoke, and the combo box writes and saves the chosen
 * detection method.
 */
using BelveLia.Commun.Translate;
using BelveLia.Common;
using BelveLia.Common.Enums;
using BelveLia.Forms.Components;
using BelveLia.Networking;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Vanara.PInvoke;

namespace BelveLia
{
    public partial class frmDebug_backup : BorderlessFormBase
    {

        #region "public properties"

        /// <summary>
        /// Supplied by the constructor; Language is read once by InitFormLang, while
        /// ServerDetectionMethod is read on every tick and written by the combo box handler.
        /// </summary>
        public AppPreferences ApplicationPreferences { get; set; }

        /// <summary>
        /// Local port that held more than one socket when classification ran; null until then, and
        /// reset whenever the process has no UDP connections or the warm-up is still counting.
        /// </summary>
        public int? LocalUdpPortMainMenu { get; set; } = null;

        /// <summary>
        /// Set together with RemoteSoTServerEndpoint when exactly one candidate port shows remote
        /// traffic; it pairs a host IPv4 address with that port, and rows whose local port equals
        /// its Port get the remote columns.
        /// </summary>
        public IPEndPoint LocalEndpoint { get; set; } = null;

        public IPEndPoint RemoteSoTServerEndpoint { get; set; } = null;

        /// <summary>
        /// True between Load and FormClosing; a tick that runs while it is false returns before any
        /// work.
        /// </summary>
        public bool IsFormDisplayed { get; set; } = false;

        /// <summary>
        /// Ports that held a single socket when the main-menu port was found, minus those that then
        /// showed remote traffic; shown as Garbage and skipped when looking for the in-game port.
        /// </summary>
        public List<int> PortsToIgnored { get; set; } = new List<int>();

        #endregion

        #region "private properties"

        /// <summary>
        /// Also the lock object that OnTimedEventUnlessBusy uses to keep ticks from overlapping.
        /// </summary>
        private System.Timers.Timer _timer = new System.Timers.Timer();

        private static string _sotProcessName = "SoTGame";

        /// <summary>
        /// Warm-up state: nbTickInit counts ticks that saw at least one connection, and
        /// isInitialized turns true at the tenth; both return to their start values when a tick
        /// sees no connections.
        /// </summary>
        bool isInitialized = false;
        int nbTickInit = 0;

        #endregion


        /// <summary>
        /// InitializeComponent must run before InitFormLang, which writes to the controls, and
        /// prefs must be stored first because InitFormLang reads Language and
        /// ServerDetectionMethod.
        /// </summary>
        public frmDebug_backup(AppPreferences prefs)
        {

            InitializeComponent();
            ApplicationPreferences = prefs;
            InitFormLang();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        #region "Form Init"

        /// <summary>
        /// Setting SelectedIndex here raises cmbServerDetectionMethod_SelectedIndexChanged whenever
        /// the index changes, so building the form also writes the preferences back to disk.
        /// </summary>
        private void InitFormLang()
        {
            this.titleBar.Title = Translator.GetTranslation("FrmDebug.title", ApplicationPreferences.Language);
            this.lblDebug.Text = Translator.GetTranslation("FrmDebug.lblDebug", ApplicationPreferences.Language);


            this.cmbServerDetectionMethod.Items.Clear();
            foreach (ServerDetectionMethodEnum item in Enum.GetValues(typeof(ServerDetectionMethodEnum)))
            {
                this.cmbServerDetectionMethod.Items.Add(Enum.GetName(typeof(ServerDetectionMethodEnum), item));
            }
            // The index lines up only if the enum values run 0, 1, 2... in declaration order, and
            // the change handler relies on the same mapping.
            this.cmbServerDetectionMethod.SelectedIndex = (int)ApplicationPreferences.ServerDetectionMethod;

        }

        /// <summary>
        /// The flag is cleared before the timer is disposed, so a tick that was already dispatched
        /// returns at its first check.
        /// </summary>
        private void frmDebug_FormClosing(object sender, FormClosingEventArgs e)
        {
            IsFormDisplayed = false;
            _timer.Dispose();
        }

        private void frmDebug_Load(object sender, EventArgs e)
        {
            IsFormDisplayed = true;
            // Elapsed fires every second even if the previous handler has not returned, so a tick
            // that comes while one still runs is skipped. Closing the form disposes the timer.
            _timer.Elapsed += new ElapsedEventHandler(OnTimedEventUnlessBusy);
            _timer.Interval = 1000; // 1x per second
            _timer.Enabled = true;
        }

        #endregion

        #region "_sotProcessName process detection UDP"

        /// <summary>
        /// TryEnter returns false at once when another tick holds the lock, so that tick is dropped
        /// rather than queued.
        /// </summary>
        private void OnTimedEventUnlessBusy(Object source, ElapsedEventArgs e)
        {
            if (!Monitor.TryEnter(_timer))
                return;
            try
            {
                OnTimedEvent(source, e);
            }
            finally
            {
                Monitor.Exit(_timer);
            }
        }

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            if (!IsFormDisplayed)
                return;


            List<DebugEntity> udpProcesses = new List<DebugEntity>();

            // Null when no matching process is found, so the grid is then given an empty list.
            Process process = GetSeaOfThievesProcess();

            if (process != null)
            {
                List<TCPUDPConnection> udpConnections = new List<TCPUDPConnection>();
                // A method matching neither branch leaves the list empty, and the tick then takes
                // the reset branch below.
                if (ApplicationPreferences.ServerDetectionMethod == ServerDetectionMethodEnum.NetstatUDPHelper)
                {
                    udpConnections = NetstatUDPHelper.GetUdpPortsOfPid(process.Id);
                }
                if (ApplicationPreferences.ServerDetectionMethod == ServerDetectionMethodEnum.VanaraUDPHelper)
                {
                    udpConnections = VanaraUDPHelper.GetUdpConnections(process.Id);
                }


                // Counts sockets per local port, in order of first appearance; for example two
                // sockets on 50000 and one on 50001 give [{50000, 2}, {50001, 1}].
                var udpConnGrouped = udpConnections.GroupBy(x => x.Local.Port).Select(x => new PortCount
                {
                    Port = x.Key,
                    Count = x.Count()
                }).ToList();

                // No connections means the process has no UDP sockets, so every result and the
                // warm-up are reset.
                if (udpConnections.Count == 0)
                {
                    LocalUdpPortMainMenu = null;
                    LocalEndpoint = null;
                    RemoteSoTServerEndpoint = null;
                    PortsToIgnored.Clear();
                    isInitialized = false;
                    nbTickInit = 0;
                }
                else if (!isInitialized)
                {
                    LocalUdpPortMainMenu = null;
                    LocalEndpoint = null;
                    RemoteSoTServerEndpoint = null;
                    PortsToIgnored.Clear();

                    // Each tick before the tenth clears all results; the tenth sets isInitialized,
                    // so classification starts on the eleventh tick with connections.
                    nbTickInit++;
                    if (nbTickInit >= 10)
                    {
                        isInitialized = true;
                    }
                }
                // 1 : try to find the main menu without i/o
                else if ((isInitialized) && (LocalUdpPortMainMenu == null) && (udpConnGrouped.Any(x => x.Count > 1)))
                {
                    // The first port with several sockets becomes the main-menu port; every port
                    // with one socket starts as ignored and is sorted so the gap scan below
                    // compares neighbours.
                    LocalUdpPortMainMenu = udpConnGrouped.First(x => x.Count > 1).Port;
                    PortsToIgnored = udpConnGrouped.Where(x => x.Count == 1).Select(x => x.Port).ToList();
                    PortsToIgnored.Sort();
                    if(PortsToIgnored.Count > 0)
                    {
                        int port = PortsToIgnored[0];
                        List<int> portsToVerify = new List<int>();

                        // only one port to ignore, this is it
                        if (PortsToIgnored.Count == 1)
                        {
                            portsToVerify.Add(port);
                        }
                        else
                        {
                            // Finds a port that jumps by more than one from the previous port, up
                            // to the last port. For example, [50000, 50001, 50005, 50006] gives
                            // only 50005 to verify. A gap at index 1 queues both 50000 and 50001.
                            for (int i = 1; i < PortsToIgnored.Count; i++)
                            {
                                if (PortsToIgnored[i] - port > 1)
                                {
                                    if (i == 1)
                                    {
                                        portsToVerify.Add(PortsToIgnored[0]);
                                        portsToVerify.Add(PortsToIgnored[1]);
                                    }
                                    else
                                        portsToVerify.Add(PortsToIgnored[i]);
                                }
                                // port keeps the previous element, so each gap is measured between
                                // adjacent sorted ports.
                                port = PortsToIgnored[i];
                            }
                        }

                        // Only sockets on the ports queued for checking are sniffed.
                        var potentialUdpConn =  udpConnections.Where(x => portsToVerify.Contains(x.Local.Port)).ToList();
                        List<int> localPortWithValidRemoteEndpoints = new List<int>();
                        int nbTry = 0;
                        

                        // Up to three full sniffing rounds, stopping early once any port yields a
                        // remote endpoint; with nothing queued, all three rounds return empty
                        // lists.
                        while (localPortWithValidRemoteEndpoints.Count < 1)
                        {
                            var endpoints = GetLocalAndRemoteEndpoints(potentialUdpConn);

                            localPortWithValidRemoteEndpoints = endpoints.Where(x => x.RemoteEndpoint != null).Select(x => x.LocalPort).ToList();
                            nbTry++;
                            if(nbTry == 3)
                            {
                                break;
                            }
                        }

                        // Ports that showed remote traffic in the accepted range leave the ignore
                        // list, so later ticks may take them as the in-game port.
                        PortsToIgnored.RemoveAll(x => localPortWithValidRemoteEndpoints.Contains(x));
                    }
                    LocalEndpoint = null;
                    RemoteSoTServerEndpoint = null;
                }
                else if ((udpConnections.Count > 0) && (LocalUdpPortMainMenu == null))
                {
                    if ((udpConnGrouped.Count == 1 && udpConnGrouped[0].Count == 2))
                    {
                        LocalUdpPortMainMenu = udpConnGrouped[0].Port;
                        LocalEndpoint = null;
                        RemoteSoTServerEndpoint = null;
                    }
                    else if (udpConnGrouped.Count == 2 && udpConnGrouped.Any(x => x.Count > 1))
                    {
                        LocalUdpPortMainMenu = udpConnGrouped.First(x => x.Count > 1).Port;
                        LocalEndpoint = null;
                        RemoteSoTServerEndpoint = null;
                    }
                    else
                    {
                        LocalEndpoint = null;
                        RemoteSoTServerEndpoint = null;
                    }
                }

                // 2 : the player joined a server : it can tells us what is the Remote Endpoint
                else if ((udpConnections.Count >= 2) && (LocalUdpPortMainMenu != null))
                {
                    // Candidates are every connection that is neither ignored nor on the main-menu
                    // port.
                    var potentialUdpConnections = GetPotentialUdpConnections(udpConnections);

                    if (potentialUdpConnections.Count == 0)
                    {
                        LocalEndpoint = null;
                        RemoteSoTServerEndpoint = null;
                    }
                    else if(potentialUdpConnections.Count == 1)
                    {
                        // Once found, the endpoints are kept across ticks and sniffing is not
                        // repeated while a single candidate remains.
                        if (LocalEndpoint == null)
                        {
                            var endpoints = GetLocalAndRemoteEndpoints(potentialUdpConnections);
                            var valid = endpoints.FirstOrDefault(x => x.RemoteEndpoint != null);
                            if (valid != null)
                            {
                                LocalEndpoint = valid.LocalEndpoint;
                                RemoteSoTServerEndpoint = valid.RemoteEndpoint;
                            }
                            else
                            {
                                LocalEndpoint = null;
                                RemoteSoTServerEndpoint = null;
                            }
                        }
                    }
                    // Several candidates are ambiguous, so the endpoints are cleared and the next
                    // tick with one candidate sniffs again.
                    if (potentialUdpConnections.Count > 1)
                    {
                        LocalEndpoint = null;
                        RemoteSoTServerEndpoint = null;
                    }
                }

                // Labels are applied in order and later ones overwrite earlier ones: IN-GAME wins
                // over Garbage, which wins over MainMenu.
                foreach (var udpConnection in udpConnections)
                {
                    var udpProcess = new DebugEntity
                    {
                        ProcessName = process.ProcessName,
                        ProcessId = process.Id,
                        Protocol = "UDP",
                        LocalIpAddress = udpConnection.Local.Address.ToString(),
                        LocalPort = udpConnection.Local.Port.ToString(),
                        LocalAddressFamily = udpConnection.Local.AddressFamily.ToString(),
                        RemoteIpAddress = null,
                        RemotePort = null,
                        RemoteAddressFamily = null,
                        PortAssignation = string.Empty
                    };

                    if ((LocalUdpPortMainMenu != null) && (udpConnection.Local.Port == LocalUdpPortMainMenu.Value))
                        udpProcess.PortAssignation = "MainMenu";

                    if (PortsToIgnored.Contains(udpConnection.Local.Port))
                        udpProcess.PortAssignation = "Garbage";

                    // LocalEndpoint?.Port is null when no endpoint is set, and comparing an int
                    // with null is false, so no remote columns are filled.
                    if ((udpConnection.Local.Port == LocalEndpoint?.Port))
                    {
                        udpProcess.RemoteIpAddress = RemoteSoTServerEndpoint.Address.ToString();
                        udpProcess.RemotePort = RemoteSoTServerEndpoint.Port.ToString();
                        udpProcess.RemoteAddressFamily = RemoteSoTServerEndpoint.AddressFamily.ToString();
                        udpProcess.PortAssignation = "IN-GAME";
                    }

                    

                    udpProcesses.Add(udpProcess);
                }
            }

            try
            {
                // The timer thread may not touch controls, so the assignment is queued to the UI
                // thread; an exception from BeginInvoke, such as when the grid's handle no longer
                // exists, drops this tick's rows.
                dgvUdpProcesses.BeginInvoke(new Action(() => dgvUdpProcesses.DataSource = udpProcesses));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Keeps input order; an empty input or a list where every port is ignored or the main-menu
        /// port gives an empty result.
        /// </summary>
        private List<TCPUDPConnection> GetPotentialUdpConnections(List<TCPUDPConnection> udpConnections)
        {
            var connFound = new List<TCPUDPConnection>();
            foreach (var conn in udpConnections)
            {
                if (PortsToIgnored.Contains(conn.Local.Port))
                    continue;

                if (conn.Local.Port == LocalUdpPortMainMenu) // skipping main menu connectivity
                    continue;

                connFound.Add(conn);
            }

            return connFound;
        }

        private List<LocalAndRemoteEndpoint> GetLocalAndRemoteEndpoints(List<TCPUDPConnection> potentialUdpConnections)
        {
            List<LocalAndRemoteEndpoint> endpoints = new List<LocalAndRemoteEndpoint>();

            // Only IPv4 host addresses are used, matching the InterNetwork raw socket in
            // FindRemoteEndpoint; the host entry is resolved again on every call.
            var hostIps = Dns.GetHostEntry(Dns.GetHostName()).AddressList.Where(al => al.AddressFamily == AddressFamily.InterNetwork);

            var clientip = string.Empty;
            foreach (var potentialUdpConnection in potentialUdpConnections)
            {
                foreach (var hostIp in hostIps)
                {
                    var endpoint = new LocalAndRemoteEndpoint
                    {
                        LocalEndpoint = new IPEndPoint(hostIp, potentialUdpConnection.Local.Port),
                        LocalIp = hostIp,
                        LocalPort = potentialUdpConnection.Local.Port,
                        RemoteEndpoint = null,
                        RemoteIp = null,
                        RemotePort = null
                    };

                    // Up to three sniffs per host address and port, each waiting up to 100 ms for
                    // one packet; two ports on one address can therefore take about 600 ms, and
                    // the caller's retry loop can triple that.
                    for (int i = 0; i < 3; i++)
                    {
                        clientip = FindRemoteEndpoint(hostIp, potentialUdpConnection.Local.Port.ToString());
                        if (!string.IsNullOrEmpty(clientip))
                        {
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(clientip))
                    {
                        // The text after the colon is the remote port; for example a result ending
                        // in ":30123" is kept, while one ending in ":443" fails the range test.
                        var port = Int32.Parse(clientip.Substring(clientip.IndexOf(":") + 1));
                        // A port outside 30000 to 39999 skips the Add below, so this host address
                        // contributes no entry for this connection; a failed sniff still adds an
                        // entry with null remote fields.
                        if (!(port >= 30000 && port < 40000))
                        {
                            clientip = string.Empty;
                            continue;
                        }
                        else
                        {
                            endpoint.RemoteIp = IPAddress.Parse(clientip.Substring(0, clientip.IndexOf(":")));
                            endpoint.RemotePort = port;

                            endpoint.RemoteEndpoint = new IPEndPoint(endpoint.RemoteIp, endpoint.RemotePort.Value);

                        }
                    }

                    endpoints.Add(endpoint);

                }
            }


            return endpoints;
        }


        /// <summary>
        /// Returns null when there are zero or several matching processes, or when the lookup
        /// throws.
        /// </summary>
        private Process GetSeaOfThievesProcess()
        {
            try
            {
                if (Process.GetProcessesByName(_sotProcessName).Length == 1)
                    return Process.GetProcessesByName(_sotProcessName)[0];
                return null;
            }
            catch (Exception ex)
            {
                return null;
            }

        }

        /// <summary>
        /// Return remote endpoint having localport = port
        /// </summary>
        private string FindRemoteEndpoint(IPAddress ip, string port)
        {
            // Sniffs a single packet seen on the given host address and, when one of its ports
            // matches, returns the other side as "address:port"; every other outcome is an empty
            // string.
            try
            {
                // Create socket    
                using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Raw, ProtocolType.IP))
                {
                    socket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AcceptConnection, true);
                    socket.Bind(new IPEndPoint(ip, 0));


                    byte[] SIO_RCVALL = { 1, 0, 0, 0 };

                    byte[] outoptval = new byte[] { 0, 0, 0, 0 };
                    socket.IOControl(IOControlCode.ReceiveAll, SIO_RCVALL, outoptval);

                    byte[] buffer = new byte[1024];
                    // Receive throws after 100 ms without a packet, and the catch below turns that
                    // into an empty result.
                    socket.ReceiveTimeout = 100;
                    try
                    {
                        // Only the first packet received is examined, whatever port it belongs to,
                        // which is why callers repeat the call.
                        socket.Receive(buffer);
                    } catch (Exception)
                    {
                        return "";
                    }

                    // The addresses are read raw from fixed buffer offsets and passed to IPAddress
                    // in the byte order they arrived in.
                    var sourceIpAddressBytes = (uint)BitConverter.ToInt32(buffer, 0x0C);
                    var sourceIpAddress = new IPAddress(sourceIpAddressBytes).ToString();
                    // Ports are numbers, so they are converted from network to host byte order
                    // before being turned into text.
                    var sourcePort = ((ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buffer, 0x14))).ToString();

                    var destinationIpAddressBytes = (uint)BitConverter.ToInt32(buffer, 0x10);
                    var destinationIpAddress = new IPAddress(destinationIpAddressBytes).ToString();
                    var destinationPort = ((ushort)IPAddress.NetworkToHostOrder(BitConverter.ToInt16(buffer, 0x16))).ToString();

                    // Ports are compared as decimal text; a packet whose source is the watched
                    // port is outgoing, so its destination is the remote side, and otherwise the
                    // source is.
                    if(sourcePort == port)
                        return destinationIpAddress + ":" + destinationPort;
                    if(destinationPort == port)
                        return sourceIpAddress + ":" + sourcePort;
                    return "";

                }
            }
            catch (Exception ex)
            {
            }

            // Reached when creating, binding or configuring the raw socket throws, for example
            // without the rights a raw socket needs.
            return "";

        }

        #endregion

        #region "Preferences buttons events"


        /// <summary>
        /// The selected index is cast straight back to the enum, matching the order used to fill
        /// the list, and the preferences are saved on every change, including the one raised during
        /// construction.
        /// </summary>
        private void cmbServerDetectionMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.ApplicationPreferences.ServerDetectionMethod = (ServerDetectionMethodEnum)cmbServerDetectionMethod.SelectedIndex;
            ConfigSerializer.SerializePreferences(ApplicationPreferences);
        }

        #endregion
    }
}
