/*
 * Debug window that lists the UDP endpoints the server finder has seen for the game process and
 * lets the user switch the server detection method. Loading the form starts a one-second timer. On
 * each tick, running on a timer thread, it compares the finder's connections with the set last
 * shown. When they differ, or a shown row still has no assignation, it rebuilds the rows and hands
 * them to the grid on the UI thread. Closing clears IsFormDisplayed and disposes the timer, so
 * late ticks return early. The combo box writes the chosen method back to preferences and saves
 * them on every change.
 */
using BelveLia.Commun.Translate;
using BelveLia.Common;
using BelveLia.Common.Enums;
using BelveLia.Forms;
using BelveLia.Forms.Components;
using BelveLia.Networking;
using BelveLia.Threading;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;

namespace BelveLia
{
        public partial class frmDebug : BorderlessFormBase
        {   
                
                public AppPreferences ApplicationPreferences { get; set; }
		/// <summary>
		/// Gate read by the timer callback; it is set true in Load and false in FormClosing.
		/// </summary>
		public bool IsFormDisplayed { get; set; } = false;
		public SoTServerFinderThread ServerFinder { get; set; }

		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread rather than the UI thread,
		/// which is why the grid update goes through BeginInvoke.
		/// </summary>
		private System.Timers.Timer _timer = new System.Timers.Timer();

		/// <summary>
		/// Last set of connections shown in the grid, used only to detect when the finder's set
		/// changes.
		/// </summary>
		private List<TCPUDPConnection> UdpConnections = new List<TCPUDPConnection>();

		public frmDebug( AppPreferences prefs, ref SoTServerFinderThread serverFinder )
		{ 
			InitializeComponent();

                ApplicationPreferences = prefs;
                ServerFinder = serverFinder;

			InitFormLang();
		}

		protected override CreateParams CreateParams {
			get {
				var cp = base.CreateParams;
				cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
				return cp;
			}
		}

		#region [ LANG INIT ]

                private void InitFormLang()
                {
                        titleBar.Title = Translator.GetTranslation( "FrmDebug.title", ApplicationPreferences.Language );

                        lblDebug.Text = Translator.GetTranslation( "FrmDebug.lblDebug", ApplicationPreferences.Language );

			cmbServerDetectionMethod.Items.Clear();

			foreach ( ServerDetectionMethodEnum method in Enum.GetValues( typeof( ServerDetectionMethodEnum ) ) ) {
				cmbServerDetectionMethod.Items.Add( Enum.GetName( typeof( ServerDetectionMethodEnum ), method ) );
			}
			// Items are added in value order, so an item's index is the value's position in
			// GetValues (VanaraUDPHelper is 4 but the third item). Setting it also fires
			// SelectedIndexChanged, which saves preferences.
			cmbServerDetectionMethod.SelectedIndex = Array.IndexOf( Enum.GetValues( typeof( ServerDetectionMethodEnum ) ), ApplicationPreferences.ServerDetectionMethod );
		}

		#endregion

		private void frmDebug_FormClosing( object sender, FormClosingEventArgs e )
		{
			IsFormDisplayed = false;
			_timer.Dispose();
		}

		private void frmDebug_Load( object sender, EventArgs e )
		{
			IsFormDisplayed = true;
			_timer.Elapsed += new ElapsedEventHandler( OnTimedEvent );
			// Interval is 1000 ms, and Enabled starts the timer only after the handler is
			// attached.
			_timer.Interval = 1000;
			_timer.Enabled = true;
		}

                private void OnTimedEvent( object source, ElapsedEventArgs e )
                {
                        if ( !IsFormDisplayed )
                                return;

                        // Work is skipped until the finder is initialized and has at least one
                        // connection, so an empty finder list leaves the grid's old rows in place.
                        if ( !ServerFinder.IsInitialized )
                                return;

                        if ( ServerFinder.UdpConnections.Count == 0 )
                                return;

                        // Two-way comparison by local address text, port and family: the first
                        // loop catches endpoints new in the finder, the second catches ones that
                        // have gone. Either case swaps in the finder's list and stops looping.
                        bool haveChanged = false;
                        foreach ( var udpConn in ServerFinder.UdpConnections )
			{
				if ( !UdpConnections.Any( x => ( ( x.Local.Address.ToString() == udpConn.Local.Address.ToString() && x.Local.Port == udpConn.Local.Port ) && x.Local.AddressFamily == udpConn.Local.AddressFamily ) ) )
				{
					UdpConnections = ServerFinder.UdpConnections;
					haveChanged = true;
					break;
				}
			}
                        foreach ( var udpConn in UdpConnections )
			{
				if ( !ServerFinder.UdpConnections.Any( x => ( ( x.Local.Address.ToString() == udpConn.Local.Address.ToString() && x.Local.Port == udpConn.Local.Port ) && x.Local.AddressFamily == udpConn.Local.AddressFamily ) ) )
				{
					UdpConnections = ServerFinder.UdpConnections;
					haveChanged = true;
					break;
				}
			}

                        // A row left with an empty assignation forces a rebuild on every tick
                        // until every row is labelled, so ports the finder learns later get picked
                        // up.
                        List<DebugEntity> old = (List<DebugEntity>)dgvUdpProcesses.DataSource;
                        if ( old?.Any( x => string.IsNullOrWhiteSpace( x.PortAssignation ) ) == true )
                                haveChanged = true;

                        if ( haveChanged )
                        {
                                List<DebugEntity> udpProcesses = new List<DebugEntity>();
                                foreach ( var udpConn in UdpConnections )
                        {
					DebugEntity entity = new DebugEntity() {
						ProcessName = ServerFinder.SotGame.ProcessName,
						ProcessId = ServerFinder.SotGame.Id,
						Protocol = "UDP",
						LocalIpAddress = udpConn.Local.Address.ToString(),
						LocalPort = udpConn.Local.Port.ToString(),
						LocalAddressFamily = udpConn.Local.AddressFamily.ToString(),
						RemoteIpAddress = null,
						RemotePort = null,
						RemoteAddressFamily = null,
						PortAssignation = string.Empty
					};

					// Later checks overwrite earlier ones: a port matching both the main menu port
					// and the ignore list ends as "Garbage", and the in-game endpoint port wins
					// over both.
					if ( ServerFinder.LocalUdpPortMainMenu != null && udpConn.Local.Port == ServerFinder.LocalUdpPortMainMenu.Value )
						entity.PortAssignation = "MainMenu";

					if ( ServerFinder.PortsToIgnored.Contains( udpConn.Local.Port ) )
						entity.PortAssignation = "Garbage";

					// Remote columns are filled only for the port matching the finder's local
					// endpoint; other rows keep null remote fields.
					if ( udpConn.Local.Port == ServerFinder.LocalEndpoint?.Port )
					{
						entity.RemoteIpAddress = ServerFinder.RemoteSoTServerEndpoint.Address.ToString();
						entity.RemotePort = ServerFinder.RemoteSoTServerEndpoint.Port.ToString();
						entity.RemoteAddressFamily = ServerFinder.RemoteSoTServerEndpoint.AddressFamily.ToString();

						entity.PortAssignation = "IN-GAME";
					}

					udpProcesses.Add( entity );
				}

				try {

					// BeginInvoke queues the DataSource swap on the UI thread without waiting; any
					// exception raised while queuing is discarded and the tick ends.
					dgvUdpProcesses.BeginInvoke( new Action( () => {
						dgvUdpProcesses.DataSource = udpProcesses;
					} ) );
				} catch ( Exception ) {
				}
			}
		}

		private void cmbServerDetectionMethod_SelectedIndexChanged( object sender, EventArgs e )
		{
			// The index maps back to the enum through the same position in GetValues, and every
			// change is saved at once.
			ApplicationPreferences.ServerDetectionMethod = (ServerDetectionMethodEnum)Enum.GetValues( typeof( ServerDetectionMethodEnum ) ).GetValue( cmbServerDetectionMethod.SelectedIndex );

			ConfigSerializer.SerializePreferences( ApplicationPreferences );
		}
	}
}
