using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Commun.Translate;
using BelveLia.Forms.Components;
using BelveLia.Threading;
using BelveLia.WebAPI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelveLia.Tests
{
    /// <summary>
    /// The server finder on the stand-in game, through netstat's and the IP helper's stand-ins.
    /// </summary>
    [Collection("service")]
    public class GameDetectionTests : WorkingFolder
    {
        /// <summary>
        /// Five levels up from the output folder to the folder that holds stubs.
        /// </summary>
        private static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        private readonly ServiceFixture _service;
        private Process _game;

        public GameDetectionTests(ServiceFixture service)
        {
            _service = service;
            string tools = Path.Combine(Root, "stubs", "WindowsTools");
            // The constructor runs for every test, so the check keeps PATH from growing; ':' is
            // the separator where PATH uses it.
            if (!Environment.GetEnvironmentVariable("PATH").Contains(tools))
                Environment.SetEnvironmentVariable("PATH", tools + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        /// <summary>
        /// SoTGame [idle s] [menu s] [session ports] [menu copies]
        /// </summary>
        private void StartGame(string arguments)
        {
            _game = Process.Start(new ProcessStartInfo(Path.Combine(Root, "stubs", "SoTGame", "SoTGame"), arguments) { UseShellExecute = false });
        }

        public override void Dispose()
        {
            // Waits after the kill, so the process is gone before the next test starts one.
            if (_game != null && !_game.HasExited) _game.Kill();
            _game?.WaitForExit();
            base.Dispose();
        }

        private static AppPreferences Prefs(ServerDetectionMethodEnum method) =>
            new AppPreferences { UseHttps = true, ServerDetectionMethod = method };

        [Fact]
        public void TheFinderWalksFromClosedToTheMainMenuAndTheDebugWindowShowsThePorts()
        {
            var finder = new SoTServerFinderThread(Prefs(ServerDetectionMethodEnum.NetstatUDPHelper));
            var states = new List<SoTStateEnum>();
            // Handlers can run on the finder's thread, so states is locked both here and when
            // read.
            finder.PropertyChanged += (s, e) => { lock (states) states.Add(finder.SoTGameStatus); };
            finder.StartThread();
            // Before any game starts, the finder must report Closed.
            Assert.True(Ui.WaitFor(() => finder.SoTGameStatus == SoTStateEnum.Closed, 5));
            // 2 idle, 16 in the menu, 2 session ports.
            StartGame("2 16 2");
            Assert.True(Ui.WaitFor(() => finder.SoTGameStatus == SoTStateEnum.InMainMenu, 25));

            var debug = new frmDebug(Prefs(ServerDetectionMethodEnum.NetstatUDPHelper), ref finder);
            debug.Show();
            var grid = Ui.Find<DataGridView>(debug, "dgvUdpProcesses");
            Assert.True(Ui.WaitFor(() => grid.DataSource != null, 5));
            var rows = (List<Networking.DebugEntity>)grid.DataSource;
            // Exactly two rows carry the main-menu port the finder settled on.
            Assert.Equal(2, rows.Count(r => r.PortAssignation == "MainMenu" && r.LocalPort == finder.LocalUdpPortMainMenu.ToString()));
            Assert.All(rows, r => Assert.Equal("SoTGame", r.ProcessName));
            debug.Close();

            // When the menu phase ends, the finder reports Corrupted.
            Assert.True(Ui.WaitFor(() => finder.SoTGameStatus == SoTStateEnum.Corrupted, 10));
            finder.StopThread();
            lock (states)
                Assert.Equal(new[] { SoTStateEnum.Closed, SoTStateEnum.Starded, SoTStateEnum.Initializing, SoTStateEnum.InMainMenu, SoTStateEnum.Corrupted }, states.ToArray());
        }

        [Fact]
        public void AMenuPortListedOnceCannotBeTold()
        {
            var finder = new SoTServerFinderThread(Prefs(ServerDetectionMethodEnum.NetstatUDPHelper));
            finder.StartThread();
            // With one menu copy, the menu port cannot be told apart, and the finder stops at
            // MainMenuNotLoaded.
            StartGame("0 60 0 1");
            Assert.True(Ui.WaitFor(() => finder.SoTGameStatus == SoTStateEnum.MainMenuNotLoaded, 20));
            finder.StopThread();
        }

        [Fact]
        public void NetstatAndTheIpHelperListTheGamesPorts()
        {
            StartGame("0 1 1");
            // Gives the process time to open its ports before they are listed.
            System.Threading.Thread.Sleep(1500);
            var netstat = NetstatUDPHelper.GetUdpPortsOfPid(_game.Id).Select(c => c.Local.Port).OrderBy(p => p).ToList();
            var vanara = VanaraUDPHelper.GetUdpConnections(_game.Id).Select(c => c.Local.Port).OrderBy(p => p).ToList();
            // Three entries with two distinct ports: one port appears twice, and both helpers must
            // list it twice.
            Assert.Equal(3, netstat.Count);
            Assert.Equal(2, netstat.Distinct().Count());
            Assert.Equal(netstat, vanara);
        }

        [Fact]
        public void TheDebugWindowMapsItsListToTheDetectionMethods()
        {
            var prefs = Prefs(ServerDetectionMethodEnum.VanaraUDPHelper);
            SoTServerFinderThread finder = new SoTServerFinderThread(prefs);
            var debug = new frmDebug(prefs, ref finder);
            var methods = Ui.Find<DarkComboBox>(debug, "cmbServerDetectionMethod");
            Assert.Equal("VanaraUDPHelper", methods.SelectedItem);
            // Index 1 is NetstatUDPHelper, and the choice is saved at once.
            methods.SelectedIndex = 1;
            Assert.Equal(ServerDetectionMethodEnum.NetstatUDPHelper, Read<AppPreferences>("preferences.conf").ServerDetectionMethod);
            // Disposed without ever being shown.
            debug.Dispose();
        }

        [Fact]
        public void TheGameStateShowsInTheMainWindowAndReachesTheService()
        {
            var user = _service.NewUser("Gamer");
            _service.Server.SetPlan(user.UserUid, BelveLiaPlanEnum.Supporter);
            user.Plan = BelveLiaPlanEnum.Supporter;
            var window = new FrmBelveLia(Prefs(ServerDetectionMethodEnum.NetstatUDPHelper), user, new PersistentPrivateLobbies());
            window.Show();
            try
            {
                // Reads the state from the service, not from the window.
                SoTStateEnum Seen() => BelveLiaWebApi.WhoIsOnline(_service.Prefs, "public-world").Users.Single(u => u.PublicId == user.PublicId).GameState;
                Assert.True(Ui.WaitFor(() => Seen() == SoTStateEnum.Closed, 10));
                Assert.True(Ui.WaitFor(() => Ui.Status(window) == Translator.GetTranslation("FrmBelveLia.GameState.Closed"), 3));
                StartGame("1 60 0");
                Assert.True(Ui.WaitFor(() => Seen() == SoTStateEnum.Initializing, 10));
                Assert.True(Ui.WaitFor(() => Ui.Status(window) == Translator.GetTranslation("FrmBelveLia.GameState.Initializing"), 3));
                // The user object the window was given also holds the new state.
                Assert.Equal(SoTStateEnum.Initializing, user.GameState);
            }
            finally
            {
                window.Close();
            }
        }
    }
}
