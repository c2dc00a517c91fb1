using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Commun.Translate;
using BelveLia.Forms.Components;
using BelveLia.View.Partial;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace BelveLia.Tests
{
    [Collection("service")]
    public class HomeTests : WorkingFolder
    {
        private readonly ServiceFixture _service;

        public HomeTests(ServiceFixture service)
        {
            _service = service;
        }

        [Fact]
        public void ConfigFilesRoundTrip()
        {
            var prefs = new AppPreferences { Language = LanguageEnum.Española, EnableSound = SwitchEnum.Off, UseHttps = true, ServerDetectionMethod = ServerDetectionMethodEnum.VanaraUDPHelper };
            ConfigSerializer.SerializePreferences(prefs);
            var read = ConfigSerializer.DeserializePreferences();
            Assert.Equal(LanguageEnum.Española, read.Language);
            Assert.Equal(SwitchEnum.Off, read.EnableSound);
            Assert.Equal(ServerDetectionMethodEnum.VanaraUDPHelper, read.ServerDetectionMethod);
            // Enums are written by name, not by number.
            Assert.Contains("\"Española\"", System.IO.File.ReadAllText(ConfigFile("preferences.conf")));

            ConfigSerializer.SerializeAutoLogin(new AutoLogin { TokenUid = "t-1", NumberOfUse = 4 });
            Assert.Equal(4, ConfigSerializer.DeserializeAutoLogin().NumberOfUse);

            ConfigSerializer.SerializePersistentPrivateLobbies(new PersistentPrivateLobbies
            {
                PrivateLobbies = { new PersistentPrivateLobby { LobbyUid = "l-1", PrivateHash = "HASH" } }
            });
            var lobby = ConfigSerializer.DeserializePersistentPrivateLobbies().PrivateLobbies.Single();
            Assert.Equal("HASH", lobby.PrivateHash);
            // Only the hash is kept; LobbyUid is not read back.
            Assert.Null(lobby.LobbyUid);
        }

        private FrmBelveLia Open(BelveLiaPrivateUser user, AppPreferences prefs)
        {
            _service.Server.SetPlan(user.UserUid, BelveLiaPlanEnum.Supporter);
            user.Plan = BelveLiaPlanEnum.Supporter;
            var window = new FrmBelveLia(prefs, user, new PersistentPrivateLobbies());
            window.Show();
            // The result is not checked; the window is returned even if the tab never appears.
            Ui.WaitFor(() => window.Controls.Find("vpBelveLia", true).Length > 0, 10);
            return window;
        }

        [Fact]
        public void HomeChoicesAreSavedAndTheUpgradeDialogOpens()
        {
            var prefs = new AppPreferences { UseHttps = true, ServerDetectionMethod = ServerDetectionMethodEnum.NetstatUDPHelper };
            var home = new vpHome(prefs, _service.NewUser("Homebody"));
            var languages = new List<string>();
            home.PropertyChanged += (s, e) => languages.Add(e.PropertyName);
            using (var host = new Form { ClientSize = home.Size })
            {
                host.Controls.Add(home);
                host.Show();
                Ui.Find<DarkComboBox>(home, "cmbLanguage").SelectedIndex = (int)LanguageEnum.Français;
                Assert.Equal(LanguageEnum.Français, Read<AppPreferences>("preferences.conf").Language);
                // One language change raises exactly one Language notification.
                Assert.Equal(new[] { "Language" }, languages);
                // Labels are translated again at once, without reopening.
                Assert.Equal(Translator.GetTranslation("vpHome.lblLanguage", LanguageEnum.Français), Ui.Find<Label>(home, "lblLanguage").Text);

                var sound = Ui.Find<ToggleButton>(home, "tglPlaySound");
                // Sound is on when the preferences do not set it.
                Assert.True(sound.Checked);
                sound.Checked = false;
                Assert.Equal(SwitchEnum.Off, Read<AppPreferences>("preferences.conf").EnableSound);

                string header = null;
                var seen = Ui.Drive(() => Ui.Click(home, "btnLegendeUpgrade"), (typeof(FrmUpgradeNotReady), form =>
                {
                    header = Ui.Find<Label>(form, "lblHeader").Text;
                    Ui.Click(form, "btnClose");
                }));
                Assert.Equal(new[] { "FrmUpgradeNotReady" }, seen);
                // The dialog uses the French chosen earlier in this test.
                Assert.Equal(Translator.GetTranslation("FrmUpgradeNotReady.lblHeader.legendary", LanguageEnum.Français), header);
            }
        }

        [Fact]
        public void TheTabsSwitchTheContentAndTheLanguageRetranslatesTheWindow()
        {
            FrmBelveLia window = Open(_service.NewUser("Switcher"), new AppPreferences { UseHttps = true });
            try
            {
                Ui.Find<DarkComboBox>(window, "cmbLanguage").SelectedIndex = (int)LanguageEnum.Français;
                Assert.Equal(Translator.GetTranslation("FrmBelveLia.btnHome", LanguageEnum.Français), Ui.Find<TabButtonSingle>(window, "btnHome").Title);

                Control content = Ui.Find<Control>(window, "pnlContent");
                Ui.Press(Ui.Find<Control>(window, "btnBelveLia").Controls[0].Controls[0]);
                Assert.IsType<vpBelveLia>(content.Controls[0]);
                Ui.Press(Ui.Find<Control>(window, "btnPrivate").Controls[0].Controls[0]);
                Assert.IsType<vpPrivateServer>(content.Controls[0]);
                Ui.Press(Ui.Find<Control>(window, "btnHome").Controls[0].Controls[0]);
                Assert.IsType<vpHome>(content.Controls[0]);
            }
            finally
            {
                window.Close();
            }
        }

        [Fact]
        public void XboxSignOutClearsTheSessionAndClosesTheWindow()
        {
            // A real login gives the window a token that sign-out can clear.
            var user = BelveLia.WebAPI.BelveLiaWebApi.XboxLiveLogin(_service.Prefs, new BelveLia.WebAPI.Request.XboxLiveLoginRequest { XboxUid = "x-out", Gamertag = "Leaver" }).User;
            Save("login.conf", new AutoLogin { TokenUid = user.LoginToken.TokenUid, NumberOfUse = 1 });
            FrmBelveLia window = Open(user, new AppPreferences { UseHttps = true });
            var closed = new List<bool>();
            window.FormClosed += (s, e) => closed.Add(true);
            Ui.Click(window, "btnLogoutXbox");
            // Sign-out empties the saved token rather than deleting the file.
            Assert.Equal(string.Empty, Read<AutoLogin>("login.conf").TokenUid);
            // The window closes, and only once.
            Assert.Single(closed);
        }
    }
}
