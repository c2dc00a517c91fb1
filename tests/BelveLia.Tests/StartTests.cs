using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Forms.Components;
using BelveLia.Runtime;
using BelveLia.Stubs.LobbyService;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelveLia.Tests
{
    /// <summary>
    /// Program.Main's start chain, run in a working folder of the test's own with its config/.
    /// </summary>
    [Collection("service")]
    public class StartTests : WorkingFolder
    {
        private readonly ServiceFixture _service;

        public StartTests(ServiceFixture service)
        {
            _service = service;
        }

        private static List<string> Start(params (Type, Action<Form>)[] handlers)
        {
            // Main is a non-public static method, so it is reached by reflection and invoked with
            // no arguments.
            MethodInfo main = typeof(FrmBelveLia).Assembly.GetType("BelveLia.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            // Clears earlier messages, so TakeLog after a start returns only that start's
            // messages.
            Ui.TakeLog();
            return Ui.Drive(() => main.Invoke(null, null), handlers);
        }

        /// <summary>
        /// Starts against a replacement whose parameters are these.
        /// </summary>
        private List<string> StartWithParameters(string parameters)
        {
            string data = Path.GetTempFileName();
            // A data set with just these parameters and no public lobbies.
            File.WriteAllText(data, "{ \"Parameters\": " + parameters + ", \"PublicLobbies\": [] }");
            // This second server moves BELVELIA_API_BASE_URL; the finally points it back at the
            // fixture's address.
            LobbyServer server = ServiceFixture.Start(data);
            try
            {
                return Start();
            }
            finally
            {
                server.Stop();
                Environment.SetEnvironmentVariable("BELVELIA_API_BASE_URL", _service.BaseUrl);
                File.Delete(data);
            }
        }

        [Fact]
        public void PreferencesAreWrittenWhenMissingOrUnreadableAndVanaraIsSwitchedInMemory()
        {
            // With no preferences file and no saved token, only frmHome opens.
            Assert.Equal(new[] { "frmHome" }, Start());
            var prefs = Read<AppPreferences>("preferences.conf");
            Assert.Equal(SwitchEnum.On, prefs.EnableSound);
            Assert.Equal(ServerDetectionMethodEnum.NetstatUDPHelper, prefs.ServerDetectionMethod);

            // An unreadable file is also replaced by the defaults.
            File.WriteAllText(ConfigFile("preferences.conf"), "{ not json");
            Start();
            Assert.Equal(ServerDetectionMethodEnum.NetstatUDPHelper, Read<AppPreferences>("preferences.conf").ServerDetectionMethod);

            Save("preferences.conf", new AppPreferences { Language = LanguageEnum.Français, UseHttps = true, ServerDetectionMethod = ServerDetectionMethodEnum.VanaraUDPHelper });
            AppPreferences used = null;
            // The file keeps VanaraUDPHelper while the preferences in use hold NetstatUDPHelper.
            // Other settings, such as the language, are taken from the file.
            Start((typeof(frmHome), form => { used = ((frmHome)form).ApplicationPreferences; form.Close(); }));
            Assert.Equal(LanguageEnum.Français, used.Language);
            Assert.Equal(ServerDetectionMethodEnum.NetstatUDPHelper, used.ServerDetectionMethod);
            Assert.Equal(ServerDetectionMethodEnum.VanaraUDPHelper, Read<AppPreferences>("preferences.conf").ServerDetectionMethod);
        }

        [Fact]
        public void NoParametersExitsBeforeAnyWindow()
        {
            // With no parameters, Main stops before showing any window and logs why.
            Assert.Empty(StartWithParameters("[]"));
            Assert.Contains("Unable to load parameters, application will close!", Ui.TakeLog());
        }

        [Fact]
        public void AnotherClientVersionShowsOnlyTheUpdateDialog()
        {
            Assert.Equal(new[] { "FrmUpdateRequired" }, StartWithParameters("[{ \"parameterName\": \"ClientVersion\", \"stringValue\": \"0.9.0.0\" }]"));
        }

        [Fact]
        public void AnAcceptedTokenOpensTheMainWindowAndSavedLobbiesAreRevalidated()
        {
            var user = _service.NewUser("Returning");
            _service.Server.SetPlan(user.UserUid, BelveLiaPlanEnum.Supporter);
            var owner = _service.NewUser("Host");
            var lobby = BelveLiaWebApi.CreatePrivateLobby(_service.Prefs, new BaseRequest { UserUid = owner.UserUid }).PrivateLobby;
            Save("preferences.conf", new AppPreferences { EnableSound = SwitchEnum.Off, UseHttps = true, ServerDetectionMethod = ServerDetectionMethodEnum.NetstatUDPHelper });
            // Starts at zero uses; an accepted token must leave the count at one.
            Save("login.conf", new AutoLogin { TokenUid = user.LoginToken.TokenUid, NumberOfUse = 0 });
            // One code the service knows and one it does not. Only the known one may stay saved.
            Save("privateLobbies.conf", new PersistentPrivateLobbies
            {
                PrivateLobbies = { new PersistentPrivateLobby { PrivateHash = lobby.PrivateHash }, new PersistentPrivateLobby { PrivateHash = "STALE" } }
            });

            bool tabBack = false;
            var seen = Start((typeof(FrmAutoLogin), form => Ui.Click(form, "btnContinue")), (typeof(FrmBelveLia), form =>
            {
                // The tab is added after the window opens, so messages are pumped for up to ten
                // seconds until a tab shows the lobby's name.
                tabBack = Ui.WaitFor(() => form.Controls.Find("pnlTab", true).Length > 0
                    && form.Controls.Find("pnlTab", true)[0].Controls.OfType<TabButton>().Any(t => t.Title == lobby.Name), 10);
                form.Close();
            }));

            Assert.Equal(new[] { "FrmAutoLogin", "FrmBelveLia" }, seen);
            Assert.True(tabBack);
            var saved = Read<AutoLogin>("login.conf");
            Assert.Equal(user.LoginToken.TokenUid, saved.TokenUid);
            Assert.Equal(1, saved.NumberOfUse);
            Assert.Equal(new[] { lobby.PrivateHash }, Read<PersistentPrivateLobbies>("privateLobbies.conf").PrivateLobbies.Select(l => l.PrivateHash));
        }

        [Fact]
        public void ARefusedOrDeclinedTokenIsClearedAndTheLogInOpens()
        {
            // An unknown token is cleared without the auto log-in dialog ever opening.
            Save("login.conf", new AutoLogin { TokenUid = "unknown-token", NumberOfUse = 3 });
            Assert.Equal(new[] { "frmHome" }, Start());
            Assert.Null(Read<AutoLogin>("login.conf").TokenUid);

            var user = _service.NewUser("Hesitant");
            Save("login.conf", new AutoLogin { TokenUid = user.LoginToken.TokenUid, NumberOfUse = 2 });
            // Declining with btnClose clears the token and resets its use count to zero.
            Assert.Equal(new[] { "FrmAutoLogin", "frmHome" }, Start((typeof(FrmAutoLogin), form => Ui.Click(form, "btnClose"))));
            var saved = Read<AutoLogin>("login.conf");
            Assert.Null(saved.TokenUid);
            Assert.Equal(0, saved.NumberOfUse);
        }
    }
}
