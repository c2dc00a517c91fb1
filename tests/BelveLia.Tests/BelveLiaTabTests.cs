using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Commun.Translate;
using BelveLia.Forms.Components;
using BelveLia.Threading;
using BelveLia.View.Partial;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.Stubs.LobbyService;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BelveLia.Tests
{
    /// <summary>
    /// The BelveLia tab of one user, with others driven through the service replacement.
    /// </summary>
    [Collection("service")]
    public class BelveLiaTabTests : WorkingFolder
    {
        private readonly ServiceFixture _service;
        /// <summary>
        /// Shared by every tab a test opens, and checked through privateLobbies.conf after joins
        /// and closes.
        /// </summary>
        private readonly PersistentPrivateLobbies _saved = new PersistentPrivateLobbies();
        private BelveLiaPrivateUser _user;
        private LobbiesThread _lobbies;
        private vpBelveLia _tab;
        private Form _host;

        public BelveLiaTabTests(ServiceFixture service)
        {
            _service = service;
        }

        /// <summary>
        /// Shows the tab of a new supporter (refreshed every second) on the first public lobby.
        /// </summary>
        private void OpenTab(string name)
        {
            _user = _service.NewUser(name);
            _service.Server.SetPlan(_user.UserUid, BelveLiaPlanEnum.Supporter);
            _user.Plan = BelveLiaPlanEnum.Supporter;
            _lobbies = new LobbiesThread(_service.Prefs, _user, null);
            _lobbies.StartThread();
            // The tab is built only after the first fetch, so it starts with lobbies; if the wait
            // times out, it is built anyway.
            Ui.WaitFor(() => _lobbies.Lobbies != null, 10);
            _host = new Form { ClientSize = new System.Drawing.Size(988, 598) };
            _host.Show();
            // Passed by ref, so Dispose stops whichever lobby thread the field holds by then.
            _tab = new vpBelveLia(_service.Prefs, ref _user, ref _lobbies, _saved) { Dock = DockStyle.Fill };
            _host.Controls.Add(_tab);
        }

        /// <summary>
        /// Null-conditional because a test can fail before OpenTab has set these; the thread is
        /// stopped before its host closes.
        /// </summary>
        public override void Dispose()
        {
            _lobbies?.StopThread();
            _host?.Close();
            base.Dispose();
        }

        private Control OnlineUsers => Ui.Find<Control>(_tab, "pnlOnlineUsers");

        /// <summary>
        /// True once any child matches within 8; false if none does.
        /// </summary>
        private bool Shows(Control panel, Func<Control, bool> match) =>
            Ui.WaitFor(() => panel.Controls.Cast<Control>().Any(match), 8);

        /// <summary>
        /// Null when no tab has that title.
        /// </summary>
        private TabButton TabOf(string title) =>
            Ui.Find<Control>(_tab, "pnlTab").Controls.OfType<TabButton>().FirstOrDefault(t => t.Title == title);

        /// <summary>
        /// Puts the user in the lobby through the service directly, without any window of its own.
        /// </summary>
        private BelveLiaPrivateUser Other(string name, string lobby = "public-world")
        {
            var other = _service.NewUser(name);
            BelveLiaWebApi.SetUserLobby(_service.Prefs, new LobbyRequest { UserUid = other.UserUid, LobbyUid = lobby });
            return other;
        }

        /// <summary>
        /// Every user is put on port 30500, so users given the same IP share one server row.
        /// </summary>
        private void OnServer(BelveLiaPrivateUser user, string ip) =>
            BelveLiaWebApi.SetUserServerAndGameState(_service.Prefs, new SetUserServerAndStateRequest { UserUid = user.UserUid, GameState = SoTStateEnum.InGame, ServerIp = ip, ServerPort = 30500 });

        [Fact]
        public void TwoUsersInALobbySeeEachOtherAndTheirServer()
        {
            OpenTab("Anne");
            var bonny = Other("Bonny");
            Assert.Equal("BelveLia", Ui.Find<Label>(_tab, "lblOwnerValue").Text);
            Assert.True(Shows(OnlineUsers, c => ((UserRow)c).RowUsername == "Bonny"));
            // The service lists the tab's own user as online in the lobby.
            Assert.Contains(BelveLiaWebApi.WhoIsOnline(_service.Prefs, "public-world").Users, u => u.PublicId == _user.PublicId);

            OnServer(_user, "20.0.0.1");
            OnServer(bonny, "20.0.0.1");
            Control rows = Ui.Find<Control>(_tab, "pnlRows");
            Assert.True(Shows(rows, c => c is TableRowServer s && s.RowText.Contains("(2 players)")));
            // The query is lazy, so each Contains reads the rows as they are then; Find(...)[0]
            // throws for a row without pnlUserList.
            var crew = rows.Controls.OfType<TableRow>().SelectMany(r => r.Controls.Find("pnlUserList", true)[0].Controls.OfType<TableRowUser>()).Select(u => u.RowUsername);
            Assert.Contains("Anne", crew);
            Assert.Contains("Bonny", crew);

            // Each refresh builds new rows and disposes the old ones.
            Control oldPlayer = OnlineUsers.Controls[0], oldServer = rows.Controls[0];
            Assert.True(Ui.WaitFor(() => oldPlayer.IsDisposed && oldServer.IsDisposed, 8));
        }

        [Fact]
        public void APublicLobbyThatAppearsInALaterFetchGetsItsTab()
        {
            OpenTab("Watcher");
            // A copy of the service data with one more public lobby, served by a second server.
            var data = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "service-data.json")));
            ((JArray)data["PublicLobbies"]).Add(new JObject { ["luid"] = "public-new", ["name"] = "New crew", ["lobby_type"] = "Public", ["max_users"] = 0 });
            File.WriteAllText("more-lobbies.json", data.ToString());
            LobbyServer more = ServiceFixture.Start(Path.GetFullPath("more-lobbies.json"));
            try
            {
                // Reset makes the thread fetch again, now from the server with the extra lobby.
                _lobbies.Reset();
                Assert.True(Ui.WaitFor(() => TabOf("New crew") != null, 8));
                // Its window belongs to the UI thread, not to the lobby thread's worker.
                Assert.False(TabOf("New crew").InvokeRequired);
            }
            finally
            {
                more.Stop();
                // Points the API back at the shared service, so later tests do not reach the
                // stopped server.
                Environment.SetEnvironmentVariable("BELVELIA_API_BASE_URL", _service.BaseUrl);
            }
        }

        [Fact]
        public void ReadyAndPlaystyleAreSeenByTheOther()
        {
            OpenTab("Eager");
            Ui.Click(_tab, "btnReady");
            // Checked right after the click, so the Ready flag must be set without waiting.
            Assert.True(_user.Ready);
            // Once ready, the button offers the way back, so it shows the NotReady text.
            Assert.Equal(Translator.GetTranslation("vpBelveLia.btnReady.NotReady"), Ui.Find<Button>(_tab, "btnReady").Text);
            Ui.Find<DarkComboBox>(_tab, "cmbPlaystyle").SelectedIndex = (int)PlaystylePreferenceEnum.Fishing;

            // Read at once, so the playstyle change must reach the service when the index is set.
            var seen = BelveLiaWebApi.WhoIsOnline(_service.Prefs, "public-world").Users.Single(u => u.PublicId == _user.PublicId);
            Assert.True(seen.Ready);
            Assert.Equal(PlaystylePreferenceEnum.Fishing, seen.PlaystylePreference);
        }

        [Fact]
        public void AFullLobbyShowsTheRefusal()
        {
            OpenTab("Latecomer");
            // Adds users until the service refuses one; the cap of 10 stops the loop if it never
            // does.
            for (int i = 0; i < 10 && BelveLiaWebApi.SetUserLobby(_service.Prefs, new LobbyRequest { UserUid = _service.NewUser("Crew").UserUid, LobbyUid = "public-small" }).IsSuccess; i++) { }
            string header = null, message = null;
            var seen = Ui.Drive(() => Ui.Press(TabOf("Small crew").Controls.Find("lblDetail", true)[0]), (typeof(FrmShowError), form =>
            {
                header = Ui.Find<Label>(form, "lblHeader").Text;
                message = Ui.Find<Label>(form, "lblMessage").Text;
                Ui.Click(form, "btnClose");
            }));
            Assert.Equal(new[] { "FrmShowError" }, seen);
            Assert.Equal(Translator.GetTranslation("vpBelveLia.error.CanNotJoinLobby"), header);
            Assert.Equal("This lobby is full (4 users max).", message);
            // After the refusal the user stays in the lobby it was in.
            Assert.Equal("public-world", _user.Lobby.LobbyUid);
        }

        /// <summary>
        /// Returns one status per dialog shown; the dialog is closed here only if a successful join
        /// has not already closed it.
        /// </summary>
        private List<string> JoinByCode(string code)
        {
            var statuses = new List<string>();
            Ui.Drive(() => Ui.Press(Ui.Find<Control>(_tab, "btnAdd").Controls[0]), (typeof(FrmJoinPrivateLobby), form =>
            {
                Ui.Find<PlaceholderTextbox>(form, "txtInvitCode").Text = code;
                Ui.Click(form, "btnContinue");
                statuses.Add(Ui.Status(form));
                if (form.Visible) Ui.Click(form, "btnClose");
            }));
            return statuses;
        }

        [Fact]
        public void APrivateLobbyIsJoinedByCodeSavedAndClosed()
        {
            OpenTab("Guest");
            var owner = _service.NewUser("Skipper");
            var lobby = BelveLiaWebApi.CreatePrivateLobby(_service.Prefs, new BaseRequest { UserUid = owner.UserUid }).PrivateLobby;

            Assert.Equal(new[] { "This invitation code is not valid." }, JoinByCode("WRONG"));
            Assert.Equal(new[] { string.Format(Translator.GetTranslation("FrmJoinPrivateLobby.joining"), lobby.Name) }, JoinByCode(lobby.PrivateHash));
            Assert.Equal(lobby.PrivateHash, Read<PersistentPrivateLobbies>("privateLobbies.conf").PrivateLobbies.Single().PrivateHash);
            Assert.True(Ui.WaitFor(() => TabOf(lobby.Name) != null, 10));

            Ui.Press(TabOf(lobby.Name).Controls.Find("btnCloseTab", true)[0]);
            Assert.Null(TabOf(lobby.Name));
            // Closing the tab drops the lobby from the thread and from the saved file.
            Assert.Empty(_lobbies.UserRegisteredPrivateLobby);
            Assert.Empty(Read<PersistentPrivateLobbies>("privateLobbies.conf").PrivateLobbies);
        }

        [Fact]
        public void AJoinAndALeaveOnYourServerEachGiveOneNotification()
        {
            OpenTab("Lookout");
            OnServer(_user, "20.0.0.9");
            Assert.True(Shows(Ui.Find<Control>(_tab, "pnlRows"), c => c is TableRowServer));
            // Empties the log, so notifications from before the visitor arrives are not counted.
            Ui.TakeLog();

            var visitor = Other("Visitor");
            OnServer(visitor, "20.0.0.9");
            string joined = string.Format(Translator.GetTranslation("APP.Notification.UserJoined"), "Visitor");
            var log = new List<string>();
            // TakeLog empties the log, so every read is kept in log to count duplicates later.
            Assert.True(Ui.WaitFor(() => { log.AddRange(Ui.TakeLog()); return log.Any(m => m.Contains(joined)); }, 8));

            // Moving to another IP leaves this user's server, which counts as a leave.
            OnServer(visitor, "20.0.0.10");
            string left = string.Format(Translator.GetTranslation("APP.Notification.UserLeft"), "Visitor");
            Assert.True(Ui.WaitFor(() => { log.AddRange(Ui.TakeLog()); return log.Any(m => m.Contains(left)); }, 8));
            // The extra wait gives a repeated notification time to appear before the counts are
            // checked.
            Ui.WaitFor(() => false, 2);
            log.AddRange(Ui.TakeLog());
            Assert.Single(log, m => m.Contains(joined));
            Assert.Single(log, m => m.Contains(left));
        }

        /// <summary>
        /// Counts its loops that are running; while Open is shut, each loop waits before its next check.
        /// </summary>
        private class CountingThread : BaseThread
        {
            public int Running;
            public readonly ManualResetEventSlim Open = new ManualResetEventSlim(true);

            protected override void ThreadContinousLoop()
            {
                // Interlocked, because after a Reset two loops can be counting at once on
                // different threads.
                Interlocked.Increment(ref Running);
                // The source is read again each pass, so a loop that wakes after Reset checks
                // whichever source is current then.
                while (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
                {
                    Thread.Sleep(20);
                    Open.Wait();
                }
                Interlocked.Decrement(ref Running);
            }
        }

        [Fact]
        public void ResetLeavesOneLoopThatStopStops()
        {
            var thread = new CountingThread();
            thread.StartThread();
            Assert.True(Ui.WaitFor(() => thread.Running == 1, 5));
            // The old loop's next check comes after Reset has put the new source in place.
            thread.Open.Reset();
            Ui.WaitFor(() => false, 1);
            thread.Reset();
            thread.Open.Set();
            Ui.WaitFor(() => false, 1);
            // Exactly one loop is left: the old one ended and only the new one runs.
            Assert.Equal(1, thread.Running);
            thread.StopThread();
            Assert.True(Ui.WaitFor(() => thread.Running == 0, 5));
        }
    }
}
