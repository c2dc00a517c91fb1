using BelveLia.Commun.Translate;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Forms.Components;
using BelveLia.Threading;
using BelveLia.View.Partial;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using StatusBar = BelveLia.Forms.Components.StatusBar;

namespace BelveLia
{
    /// <summary>
    /// The main window: the Home, BelveLia and Private lobby tabs over one content panel, the game
    /// state in the status bar, and the threads that keep the user's lobbies, session and game
    /// state up to date at the service.
    /// </summary>
    public class FrmBelveLia : BorderlessFormBase
    {
        private TitleBar titleBar;
        private DoubleBufferedPanel pnlMenu;
        private TabButtonSingle btnHome;
        private TabButtonSingle btnBelveLia;
        private TabButtonSingle btnPrivate;
        private DoubleBufferedPanel pnlContent;
        private DoubleBufferedPanel pnlAds;
        private StatusBar statusBar;

        private AppPreferences ApplicationPreferences { get; }
        private BelveLiaPrivateUser BelveLiaCurrentUser;
        private PersistentPrivateLobbies PersistentPrivateLobbies { get; }

        private LobbiesThread _lobbiesThread;
        private KeepAliveThread _keepAliveThread;
        private SoTServerFinderThread _serverFinder;
        private BannerAdThread _bannerAdThread;
        private ModalAdThread _modalAdThread;
        private frmDebug _frmDebug;

        private vpHome _vpHome;
        private vpBelveLia _vpBelveLia;
        private Control _vpPrivate;

        public FrmBelveLia(AppPreferences prefs, BelveLiaPrivateUser user, PersistentPrivateLobbies persistentPrivateLobbies)
        {
            ApplicationPreferences = prefs;
            BelveLiaCurrentUser = user;
            PersistentPrivateLobbies = persistentPrivateLobbies;
            InitializeComponent();
            InitFormLang();

            _vpHome = new vpHome(prefs, user) { Dock = DockStyle.Fill };
            _vpHome.PropertyChanged += vpHome_PropertyChanged;
            pnlContent.Controls.Add(_vpHome);
            ShowPrivateView();

            _lobbiesThread = new LobbiesThread(prefs, user, null);
            _lobbiesThread.UserRegisteredPrivateLobby.AddRange(persistentPrivateLobbies.PrivateLobbies.Select(l => l.LobbyUid));
            _lobbiesThread.StartThread();
            _keepAliveThread = new KeepAliveThread(prefs, user, null);
            _keepAliveThread.StartThread();

            Shown += FrmBelveLia_Shown;
            FormClosing += FrmBelveLia_FormClosing;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }
        }

        private void InitFormLang()
        {
            titleBar.Title = Translator.GetTranslation("FrmBelveLia.Title", ApplicationPreferences.Language);
            btnHome.Title = Translator.GetTranslation("FrmBelveLia.btnHome", ApplicationPreferences.Language);
            btnBelveLia.Title = Translator.GetTranslation("FrmBelveLia.btnBelveLia", ApplicationPreferences.Language);
            btnPrivate.Title = Translator.GetTranslation("FrmBelveLia.btnPrivate", ApplicationPreferences.Language);
            if (_serverFinder != null)
                ShowGameState(_serverFinder.SoTGameStatus);
        }

        private void FrmBelveLia_Shown(object sender, EventArgs e)
        {
            // vpBelveLia reads the first lobby list in its constructor, so it is built once this
            // window shows and that list has come.
            for (int i = 0; i < 100 && _lobbiesThread.Lobbies == null; i++)
                Thread.Sleep(100);
            if (_lobbiesThread.Lobbies != null && _lobbiesThread.Lobbies.Count > 0)
            {
                _vpBelveLia = new vpBelveLia(ApplicationPreferences, ref BelveLiaCurrentUser, ref _lobbiesThread, PersistentPrivateLobbies) { Dock = DockStyle.Fill };
                pnlContent.Controls.Add(_vpBelveLia);
            }
            SelectTab(btnHome, _vpHome);

            _serverFinder = new SoTServerFinderThread(ApplicationPreferences);
            _serverFinder.PropertyChanged += ServerFinder_PropertyChanged;
            _serverFinder.StartThread();

            if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Free)
            {
                _bannerAdThread = new BannerAdThread(ref pnlAds);
                _bannerAdThread.StartThread();
                _modalAdThread = new ModalAdThread(ApplicationPreferences);
                _modalAdThread.PropertyChanged += (s, args) => BeginInvoke(new Action(() => ModalAdThread.FrmAds.ShowAds()));
                _modalAdThread.StartThread();
            }
        }

        private void FrmBelveLia_FormClosing(object sender, FormClosingEventArgs e)
        {
            _lobbiesThread.StopThread();
            _keepAliveThread.StopThread();
            _serverFinder?.StopThread();
            _bannerAdThread?.StopThread();
            _modalAdThread?.StopThread();
            try
            {
                BelveLiaWebApi.GoOffline(ApplicationPreferences, new BaseRequest { UserUid = BelveLiaCurrentUser.UserUid });
            }
            catch (Exception ex)
            {
                Logger.Instance.Warn($"Going offline failed = {ex.Message}");
            }
        }

        /// <summary>
        /// Ctrl+D opens the debug window of the game's UDP ports.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.D) && _serverFinder != null)
            {
                if (_frmDebug == null || _frmDebug.IsDisposed)
                    _frmDebug = new frmDebug(ApplicationPreferences, ref _serverFinder);
                _frmDebug.Show();
                _frmDebug.BringToFront();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void vpHome_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Language")
                InitFormLang();
            else if (e.PropertyName == "NeedToCloseApp" && _vpHome.NeedToClose)
                Close();
        }

        /// <summary>
        /// The lobby creation view while the user has no private lobby, its management after.
        /// </summary>
        private void ShowPrivateView()
        {
            Control previous = _vpPrivate;
            if (BelveLiaCurrentUser.PrivateLobby == null)
            {
                var create = new vpPrivateServer(ApplicationPreferences, BelveLiaCurrentUser);
                create.PropertyChanged += (s, e) =>
                {
                    if (e.PropertyName == "RefreshWindow")
                        ShowPrivateView();
                };
                _vpPrivate = create;
            }
            else
                _vpPrivate = new vpPrivateServerManage(ApplicationPreferences, BelveLiaCurrentUser);
            _vpPrivate.Dock = DockStyle.Fill;
            pnlContent.Controls.Add(_vpPrivate);
            if (previous != null)
            {
                pnlContent.Controls.Remove(previous);
                previous.Dispose();
                SelectTab(btnPrivate, _vpPrivate);
            }
        }

        private void SelectTab(TabButtonSingle tab, Control view)
        {
            foreach (TabButtonSingle t in new[] { btnHome, btnBelveLia, btnPrivate })
            {
                if (t == tab) t.SetActive();
                else t.SetInactive();
            }
            view?.BringToFront();
        }

        private void ServerFinder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Raised on the finder's thread: the service is told from here, the window through
            // BeginInvoke.
            SoTStateEnum state = _serverFinder.SoTGameStatus;
            BelveLiaCurrentUser.GameState = state;
            BelveLiaCurrentUser.LocalEndpoint = _serverFinder.LocalEndpoint;
            BelveLiaCurrentUser.RemoteEndpoint = _serverFinder.RemoteSoTServerEndpoint;
            try
            {
                BelveLiaWebApi.SetUserServerAndGameState(ApplicationPreferences, new SetUserServerAndStateRequest
                {
                    UserUid = BelveLiaCurrentUser.UserUid,
                    GameState = state,
                    ServerIp = BelveLiaCurrentUser.RemoteEndpoint?.Address.ToString(),
                    ServerPort = BelveLiaCurrentUser.RemoteEndpoint?.Port
                });
            }
            catch (Exception ex)
            {
                Logger.Instance.Warn($"Game state not sent = {ex.Message}");
            }
            if (IsHandleCreated)
                BeginInvoke(new Action(() => ShowGameState(state)));
        }

        private void ShowGameState(SoTStateEnum state)
        {
            string key = state == SoTStateEnum.Undefined ? "Unknown" : state == SoTStateEnum.Starded ? "Started" : state.ToString();
            StatusEnum status = state == SoTStateEnum.InGame || state == SoTStateEnum.InMainMenu ? StatusEnum.Success
                : state == SoTStateEnum.Corrupted || state == SoTStateEnum.MainMenuNotLoaded ? StatusEnum.Warning
                : StatusEnum.Information;
            statusBar.ShowMessage(status, Translator.GetTranslation($"FrmBelveLia.GameState.{key}", ApplicationPreferences.Language));
        }

        private static void OnClick(Control control, EventHandler handler)
        {
            control.Click += handler;
            foreach (Control child in control.Controls)
                OnClick(child, handler);
        }

        private void InitializeComponent()
        {
            bool ads = BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Free;
            titleBar = new TitleBar
            {
                BackColor = Color.Transparent,
                Closable = BoolEnum.True,
                Dock = DockStyle.Top,
                Icon = Properties.Resources.belvelia_butimage,
                Maximizable = BoolEnum.False,
                Minimizable = BoolEnum.True,
                Name = "titleBar",
                Size = new Size(988, 40)
            };
            btnHome = new TabButtonSingle { Name = "btnHome", Dock = DockStyle.Left, AutoSize = false, Width = 180 };
            btnBelveLia = new TabButtonSingle { Name = "btnBelveLia", Dock = DockStyle.Left, AutoSize = false, Width = 180 };
            btnPrivate = new TabButtonSingle { Name = "btnPrivate", Dock = DockStyle.Left, AutoSize = false, Width = 180 };
            OnClick(btnHome, (s, e) => SelectTab(btnHome, _vpHome));
            OnClick(btnBelveLia, (s, e) => SelectTab(btnBelveLia, _vpBelveLia));
            OnClick(btnPrivate, (s, e) => SelectTab(btnPrivate, _vpPrivate));
            pnlMenu = new DoubleBufferedPanel { Name = "pnlMenu", Dock = DockStyle.Top, Height = 69, BackColor = Color.FromArgb(46, 50, 58) };
            pnlMenu.Controls.Add(btnPrivate);
            pnlMenu.Controls.Add(btnBelveLia);
            pnlMenu.Controls.Add(btnHome);
            statusBar = new StatusBar { Name = "statusBar", BackColor = Color.Transparent, Dock = DockStyle.Bottom, Size = new Size(988, 40) };
            pnlAds = new DoubleBufferedPanel { Name = "pnlAds", Dock = DockStyle.Right, Width = 160, Visible = ads };
            pnlContent = new DoubleBufferedPanel { Name = "pnlContent", Dock = DockStyle.Fill };

            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(62, 65, 72);
            ClientSize = new Size(988 + (ads ? 160 : 0), 40 + 69 + 598 + 40);
            Controls.Add(pnlContent);
            Controls.Add(pnlAds);
            Controls.Add(pnlMenu);
            Controls.Add(statusBar);
            Controls.Add(titleBar);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmBelveLia";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BelveLia";
        }
    }
}
