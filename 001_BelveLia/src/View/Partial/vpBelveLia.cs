/*
 * Drives the lobby screen: a scrollable strip of lobby tabs, a header for the selected lobby, a
 * ready toggle, a playstyle picker and two panels that a WhoIsOnlineThread fills. LobbiesThread
 * supplies the lobby list and calls RefreshTabs through TabsCallBackFunction, which creates or
 * updates one TabButton per lobby in Tabs. Selecting a tab first asks the web API to move the
 * user. Only on success does it update BelveLiaCurrentUser.Lobby, the header and the underline,
 * then restart the who-is-online worker. BelveLiaCurrentUser,
 * LobbiesThread.UserRegisteredPrivateLobby and PersistentPrivateLobbies are shared objects that
 * this control changes in place. Private lobbies added or closed here are saved through
 * ConfigSerializer.
 */
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Commun.Translate;
using BelveLia.Forms.Components;
using BelveLia.Threading;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace BelveLia.View.Partial
{
    public partial class vpBelveLia : UserControl
    {
        #region CONSTANTS
        private const int SB_HORZ = 0x0;
        #endregion
        [DllImport("user32.dll")]
        static extern bool ShowScrollBar(IntPtr hWnd, int wBar, bool bShow);
        /// <summary>
        /// One tab per lobby, keyed by LobbyUid; RefreshTabs uses a key's presence to choose
        /// between creating a tab and only updating its count, and closing a tab removes its key.
        /// </summary>
        private Dictionary<string, TabButton> Tabs { get; set; } = new Dictionary<string, TabButton>();
        private AppPreferences ApplicationPreferences { get; set; }
        private PersistentPrivateLobbies PersistentPrivateLobbies { get; set; }
        private BelveLiaPrivateUser BelveLiaCurrentUser { get; set; }
        private LobbiesThread LobbiesThread { get; set; }
        private int CurrentScrollValue { get; set; } = 0;
        /// <summary>
        /// Null until the first successful TabButton_Click; it lets a click on the already selected
        /// tab return early.
        /// </summary>
        private TabButton _activeTab = null;
        /// <summary>
        /// At most one worker feeds pnlOnlineUsers and pnlRows; TabButton_Click stops it before
        /// replacing it.
        /// </summary>
        private WhoIsOnlineThread _whoIsOnlineThread;
        private Color _transparent = Color.Transparent;
        private Color _active = Color.FromArgb(30, 34, 42);
        private Color _hover = Color.FromArgb(46, 50, 58);
        private Color _down = Color.FromArgb(36, 40, 48);
        /// <summary>
        /// Expects LobbiesThread.Lobbies to hold at least one lobby, and the user's current lobby,
        /// if set, to be in that list, because the first selection indexes Tabs directly after
        /// RefreshTabs has filled it.
        /// </summary>
        public vpBelveLia(AppPreferences prefs, ref BelveLiaPrivateUser user, ref LobbiesThread lobbiesThread, PersistentPrivateLobbies persistentPrivateLobbies)
        {
            InitializeComponent();

            // A click on a child control does not raise MouseClick on its parent, so the handler
            // is attached to btnAdd's children and grandchildren; deeper descendants get no
            // handler.
            foreach (Control c in btnAdd.Controls)
            {
                c.MouseClick += btnAdd_Click;
                if (c.HasChildren)
                {
                    foreach (Control cc in c.Controls)
                        cc.MouseClick += btnAdd_Click;
                }
            }


            // AutoScroll stays off while the scroll bars are set to horizontal-only and hidden,
            // then is turned back on. The horizontal range starts at btnAdd's width, and
            // RefreshTabs adds the width of each new tab.
            pnlTab.AutoScroll = false;
            pnlTab.VerticalScroll.Enabled = false;
            pnlTab.VerticalScroll.Visible = false;
            pnlTab.VerticalScroll.Maximum = 0;
            pnlTab.HorizontalScroll.Enabled = true;
            pnlTab.HorizontalScroll.Visible = false;
            pnlTab.HorizontalScroll.Maximum = 0;
            pnlTab.AutoScroll = true;
            pnlTab.HorizontalScroll.Maximum = this.btnAdd.Width;
            // Keeps the underline in pnlTab's coordinates, so TabButton_Click can copy a tab's
            // Left and Width onto it directly.
            this.pnlActive.Parent = pnlTab;
            ApplicationPreferences = prefs;
            PersistentPrivateLobbies = persistentPrivateLobbies;
            BelveLiaCurrentUser = user;
            LobbiesThread = lobbiesThread;
            InitFormLang();

            // Called directly here, so Tabs is filled before the lookup below; the tab itself is
            // passed as sender, the same way a click on its inner controls would resolve to it.
            this.RefreshTabs();

            if (this.BelveLiaCurrentUser.Lobby != null)
                this.TabButton_Click(this.Tabs[this.BelveLiaCurrentUser.Lobby.LobbyUid], null);
            else
                this.TabButton_Click(this.Tabs[this.LobbiesThread.Lobbies[0].LobbyUid], null);

            // Registered only after the first fill; later lobby updates arrive through this
            // callback, possibly from a worker thread.
            lobbiesThread.TabsCallBackFunction = this.RefreshTabs;

            // Both list panels scroll only vertically.
            this.pnlRows.HorizontalScroll.Enabled = false;
            this.pnlRows.HorizontalScroll.Maximum = 0;
            this.pnlRows.HorizontalScroll.Visible = false;
            this.pnlRows.AutoScroll = true;
            this.pnlRows.VerticalScroll.Enabled = true;
            this.pnlRows.VerticalScroll.Visible = true;

            this.pnlOnlineUsers.HorizontalScroll.Enabled = false;
            this.pnlOnlineUsers.HorizontalScroll.Maximum = 0;
            this.pnlOnlineUsers.HorizontalScroll.Visible = false;
            this.pnlOnlineUsers.AutoScroll = true;
            this.pnlOnlineUsers.VerticalScroll.Enabled = true;
            this.pnlOnlineUsers.VerticalScroll.Visible = true;

            this.InitTimer();
        }
        /// <summary>
        /// WS_EX_COMPOSITED makes Windows paint this control and all its descendants bottom-to-top
        /// with double buffering, which reduces flicker when the many nested panels repaint.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }
        /// <summary>
        /// Each tick redraws the ready button from the user's Ready flag; the timer is never
        /// stopped in this class.
        /// </summary>
        public void InitTimer()
        {
            this.tmrReadyButton = new System.Windows.Forms.Timer();
            this.tmrReadyButton.Tick += new EventHandler(this.tmrReadyButton_Tick);
            this.tmrReadyButton.Interval = 1000; // 1 segundo
            this.tmrReadyButton.Start();
        }
        /// <summary>
        /// Left empty on purpose: without the call to base.OnPaint, Paint event handlers on this
        /// control are not raised. Child controls still paint themselves.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
        }
        /// <summary>
        /// Every caption comes from Translator with a "vpBelveLia." key in the preferred language;
        /// the join button's Title and Details replace the placeholder designer texts.
        /// </summary>
        private void InitFormLang()
        {
            this.lblServerList.Text = Translator.GetTranslation("vpBelveLia.lblServerList", ApplicationPreferences.Language);
            this.lblPreference.Text = Translator.GetTranslation("vpBelveLia.lblPreference", ApplicationPreferences.Language);
            this.btnReady.Text = Translator.GetTranslation("vpBelveLia.btnReady.Ready", ApplicationPreferences.Language);
            this.lblOnlineUsers.Text = Translator.GetTranslation("vpBelveLia.lblOnlineUsers", ApplicationPreferences.Language);
            this.lblType.Text = Translator.GetTranslation("vpBelveLia.lblType", this.ApplicationPreferences.Language);
            this.lblOwner.Text = Translator.GetTranslation("vpBelveLia.lblOwner", this.ApplicationPreferences.Language);
            this.btnAdd.Title = Translator.GetTranslation("vpBelveLia.lblJoinPrivateServer", this.ApplicationPreferences.Language);
            this.btnAdd.Details = Translator.GetTranslation("vpBelveLia.lblEnterCode", this.ApplicationPreferences.Language);
            this.LoadUserPlaystylePrefComboBox();
        }
        /// <summary>
        /// Items are added in Enum.GetValues order (sorted by value), and the selection handler
        /// casts SelectedIndex back to the enum. Values must therefore run 0..n-1 without gaps.
        /// Clear resets SelectedIndex to -1, so setting it to 0 raises SelectedIndexChanged and
        /// sends the first preference to the server.
        /// </summary>
        private void LoadUserPlaystylePrefComboBox()
        {
            this.cmbPlaystyle.Items.Clear();

            foreach (PlaystylePreferenceEnum p in Enum.GetValues(typeof(PlaystylePreferenceEnum)))
            {
                this.cmbPlaystyle.Items.Add(p.GetUserPlaystylePreference(this.ApplicationPreferences.Language));
            }
            this.cmbPlaystyle.SelectedIndex = 0;
        }
        private void RefreshTabs()
        {
            // The lobby thread calls this from its worker, so the tabs and Tabs are handled on the
            // UI thread.
            if (pnlTab.InvokeRequired)
            {
                pnlTab.BeginInvoke(new Action(RefreshTabs));
                return;
            }
            try
            {
                // Lobbies are walked in reverse because each new tab is appended to
                // pnlTab.Controls with Left docking. Docking lays out the last-added control
                // first, so on the first fill the list's first lobby ends up leftmost.
                foreach (var item in LobbiesThread.Lobbies.Reverse<LobbyInfo>())
                {
                    if (!Tabs.ContainsKey(item.LobbyUid))
                    {
                        TabButton btn = new TabButton();
                        btn.Title = item.Name;
                        btn.Tag = item.LobbyUid;
                        btn.UserCount = item.Count;
                        // The translated template receives the count as {0}; an existing tab gets
                        // the same text again in the else branch whenever counts refresh.
                        btn.Details = String.Format(Translator.GetTranslation("vpBelveLia.NumberOfOnlinePlayers", ApplicationPreferences.Language), btn.UserCount);
                        btn.Dock = DockStyle.Left;
                        foreach (Control c in btn.Controls)
                        {
                            c.MouseClick += TabButton_Click;
                            if (c.HasChildren)
                            {
                                foreach (Control cc in c.Controls)
                                {
                                    // Handlers are wired two levels deep: the child named
                                    // "btnCloseTab" closes the tab, and every other control
                                    // selects it.
                                    if (cc.Name == "btnCloseTab")
                                    {
                                        cc.MouseClick += CloseTabButton_Click;
                                    }

                                    else
                                    {
                                        cc.MouseClick += TabButton_Click;
                                    }

                                }
                            }
                        }
                        Tabs.Add(item.LobbyUid, btn);

                        // A LobbyType equal to "Public" is the only case that makes a non-closable
                        // tab; any other value gives a closable one.
                        if (item.LobbyType == "Public")
                        {
                            pnlTab.HorizontalScroll.Maximum += btn.Width;
                            this.pnlTab.Controls.Add(btn);
                        }
                        else
                        {
                            btn.IsClosable = true;
                            this.pnlTab.Controls.Add(btn);
                            // Index 2 comes right after btnAdd and pnlActive, which the designer
                            // adds first. This puts the private tab ahead of the existing tabs in
                            // the child order, so it is docked last among the Left-docked tabs.
                            this.pnlTab.Controls.SetChildIndex(btn, 2);
                            pnlTab.HorizontalScroll.Maximum += btn.Width;
                        }
                    }
                    else
                    {
                        TabButton btn = Tabs[item.LobbyUid];
                        btn.UserCount = item.Count;
                        btn.Details = String.Format(Translator.GetTranslation("vpBelveLia.NumberOfOnlinePlayers", ApplicationPreferences.Language), btn.UserCount);
                    }
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
        /// <summary>
        /// Acts only on lobbies the user registered as private. The tab, its Tabs key, the registry
        /// entry and the saved entry are all removed, and the file is rewritten. Because the key is
        /// removed before Tabs.Values.First() is read, the closed lobby cannot be reselected when
        /// it was the current one.
        /// </summary>
        protected void CloseTabButton_Click(object sender, EventArgs e)
        {
            TabButton btn = (TabButton)((Control)sender).GetContainerControl();

            if (this.LobbiesThread.UserRegisteredPrivateLobby.Contains(btn.Tag.ToString()))
            {
                this.Tabs.Remove(btn.Tag.ToString());
                this.pnlTab.Controls.Remove(btn);
                this.LobbiesThread.UserRegisteredPrivateLobby.Remove(btn.Tag.ToString());
                this.LobbiesThread.Reset();
                this.PersistentPrivateLobbies.PrivateLobbies.RemoveAll(l => l.LobbyUid == btn.Tag.ToString());
                ConfigSerializer.SerializePersistentPrivateLobbies(this.PersistentPrivateLobbies);

                if (BelveLiaCurrentUser.Lobby.LobbyUid == btn.Tag.ToString())
                    this.TabButton_Click(this.Tabs.Values.First(), e);
            }
        }
        /// <summary>
        /// Tag is typed object, so the early-return check compares references; it works because
        /// each tab keeps the same LobbyUid string instance it was given in RefreshTabs.
        /// </summary>
        protected void TabButton_Click(object sender, EventArgs e)
        {
            TabButton btn = (TabButton)((Control)sender).GetContainerControl();

            if (this._activeTab != null && this._activeTab.Tag == btn.Tag)
                return;


            LobbyRequest l = new LobbyRequest()
            {
                UserUid = this.BelveLiaCurrentUser.UserUid,
                LobbyUid = btn.Tag.ToString()
            };

            // Nothing local changes until the server accepts the move. A null response is ignored
            // silently, and a failure shows a dialog only when the response asks for one.
            var res = BelveLiaWebApi.SetUserLobby(ApplicationPreferences, l);

            if (res != null && res.IsSuccess)
            {
                //Remove active Tab
                if (this._activeTab != null)
                    this._activeTab.SetInactive();

                //Change Active Tab
                btn.SetActive();
                this._activeTab = btn;
                this.LobbiesThread.Reset();

                // The header reads the lobby found in LobbiesThread.Lobbies; the owner label falls
                // back to "BelveLia" when OwnerName is null or empty.
                this.BelveLiaCurrentUser.Lobby = this.LobbiesThread.Lobbies.Find(x => x.LobbyUid == btn.Tag.ToString());
                this.pctLobbyLogo.BackgroundImage = this.BelveLiaCurrentUser.Lobby.Logo;
                this.lblTypeValue.Text = this.BelveLiaCurrentUser.Lobby.LobbyType;
                String by = "BelveLia";
                if (!String.IsNullOrEmpty(this.BelveLiaCurrentUser.Lobby.OwnerName))
                    by = this.BelveLiaCurrentUser.Lobby.OwnerName;
                this.lblOwnerValue.Text = by;

                this.pnlActive.Left = btn.Left;
                this.pnlActive.Width = btn.Width;

                // The old worker is stopped before the new one gets the panels by ref, so two
                // workers never write to the same rows at once.
                if (this._whoIsOnlineThread != null)
                    this._whoIsOnlineThread.StopThread();
                this._whoIsOnlineThread = null;

                this._whoIsOnlineThread = new WhoIsOnlineThread(
                                                                            this.ApplicationPreferences,
                                                                            BelveLiaCurrentUser,
                                                                            this._activeTab,
                                                                            ref this.pnlOnlineUsers,
                                                                             ref this.pnlRows);

                this._whoIsOnlineThread.StartThread();
            }
            else if (res != null && !res.IsSuccess && res.ShowError)
            {
                FrmShowError frmShowError = new FrmShowError(ApplicationPreferences, this.BelveLiaCurrentUser, Translator.GetTranslation("vpBelveLia.error.CanNotJoinLobby", this.ApplicationPreferences.Language), res.Message);
                frmShowError.ShowDialog();
            }

        }

        /// <summary>
        /// Each TableRow is capped to the panel's current size, on resize here and for newly added
        /// rows in pnlRows_ControlAdded.
        /// </summary>
        private void pnlRows_Resize(object sender, EventArgs e)
        {
            foreach (Control ctrl in this.pnlRows.Controls)
            {
                if (ctrl is TableRow)
                {
                    ((TableRow)ctrl).SetUserListMaximumSize(this.pnlRows.Size);
                }
            }

        }

        private void pnlRows_ControlAdded(object sender, ControlEventArgs e)
        {
            if ((e.Control) is TableRow)
            {
                ((TableRow)(e.Control)).SetUserListMaximumSize(this.pnlRows.Size);
            }
        }

        /// <summary>
        /// The request asks for the opposite of the current Ready flag and is tried up to three
        /// times on the UI thread with the button disabled. The local flag flips only on success;
        /// if all three attempts fail, state and caption stay as they were, with no message.
        /// </summary>
        private void btnReady_Click(object sender, EventArgs e)
        {
            this.btnReady.Enabled = false;

            ReadyRequest readyReq = new ReadyRequest()
            {
                UserUid = this.BelveLiaCurrentUser.UserUid,
                IsReady = !this.BelveLiaCurrentUser.Ready
            };

            for (int i = 0; i < 3; i++)
            {
                var resp = BelveLiaWebApi.SetReady(this.ApplicationPreferences, readyReq);
                if (resp != null && resp.IsSuccess)
                {
                    this.BelveLiaCurrentUser.Ready = !this.BelveLiaCurrentUser.Ready;
                    this.SetBtnReadyText();
                    break;
                }
            }

            this.btnReady.Enabled = true;
        }

        /// <summary>
        /// When the user is ready the button turns red with the "NotReady" caption, offering to
        /// undo. Otherwise it shows the gold "Ready" caption, the same color the designer sets.
        /// </summary>
        private void SetBtnReadyText()
        {
            if (this.BelveLiaCurrentUser.Ready)
            {
                this.btnReady.BackColor = Color.FromArgb(206, 50, 50);
                this.btnReady.Text = Translator.GetTranslation("vpBelveLia.btnReady.NotReady", this.ApplicationPreferences.Language);
            }
            else
            {
                this.btnReady.BackColor = Color.FromArgb(205, 164, 94);
                this.btnReady.Text = Translator.GetTranslation("vpBelveLia.btnReady.Ready", this.ApplicationPreferences.Language);
            }
        }

        /// <summary>
        /// Redraws from BelveLiaCurrentUser.Ready each tick, so a change made outside
        /// btnReady_Click shows within a second.
        /// </summary>
        private void tmrReadyButton_Tick(object sender, EventArgs e)
        {
            SetBtnReadyText();
        }

        /// <summary>
        /// Sends the raw index as the preference and stores it as the enum only after a successful
        /// reply, with up to three attempts; afterwards focus moves from the combo box to
        /// lblOnlineUsers.
        /// </summary>
        private void cmbPlaystyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            PlaystylePreferenceRequest p = new PlaystylePreferenceRequest()
            {
                UserUid = this.BelveLiaCurrentUser.UserUid,
                PlaystylePreference = this.cmbPlaystyle.SelectedIndex
            };
            for (int i = 0; i < 3; i++)
            {
                var resp = BelveLiaWebApi.SetPlaystylePreference(ApplicationPreferences, p);

                if (resp != null && resp.IsSuccess)
                {
                    this.BelveLiaCurrentUser.PlaystylePreference = (PlaystylePreferenceEnum)this.cmbPlaystyle.SelectedIndex;
                    break;
                }
            }
            this.lblOnlineUsers.Focus();
        }

        /// <summary>
        /// The step is 10% of the strip's width in integer math, for example 928 * 10 / 100 = 92.
        /// AutoScrollPosition reads back negative offsets but is set with positive ones, hence the
        /// negation: from an offset of -184, Left asks for 184 - 92 = 92.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            int horizontalStep = pnlTab.Width * 10 / 100;
            Point scrollOffset = pnlTab.AutoScrollPosition;
            Point newScrollPosition = new Point(-scrollOffset.X - horizontalStep, -scrollOffset.Y);
            pnlTab.AutoScrollPosition = newScrollPosition;
        }
        private void btnRight_Click(object sender, EventArgs e)
        {
            int horizontalStep = pnlTab.Width * 10 / 100;
            Point scrollOffset = pnlTab.AutoScrollPosition;
            Point newScrollPosition = new Point(-scrollOffset.X + horizontalStep, -scrollOffset.Y);
            pnlTab.AutoScrollPosition = newScrollPosition;
        }

        /// <summary>
        /// Accepts only a non-empty ID not yet registered; the hash is saved with it. No tab is
        /// created here, since RefreshTabs adds one once the lobby shows up in
        /// LobbiesThread.Lobbies.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            FrmJoinPrivateLobby frm = new FrmJoinPrivateLobby(ApplicationPreferences, this.BelveLiaCurrentUser);
            PrivateLobbyInfo privateLobbyInfo = frm.GetPrivateLobbyUniqueID();
            if (privateLobbyInfo != null && !String.IsNullOrEmpty(privateLobbyInfo.PrivateLobbyUniqueID))
            {
                if (!this.LobbiesThread.UserRegisteredPrivateLobby.Contains(privateLobbyInfo.PrivateLobbyUniqueID))
                {
                    this.LobbiesThread.UserRegisteredPrivateLobby.Add(privateLobbyInfo.PrivateLobbyUniqueID);
                    this.LobbiesThread.Reset();
                    this.PersistentPrivateLobbies.PrivateLobbies.Add(new PersistentPrivateLobby() { LobbyUid = privateLobbyInfo.PrivateLobbyUniqueID, PrivateHash = privateLobbyInfo.PrivateLobbyHash });
                    ConfigSerializer.SerializePersistentPrivateLobbies(this.PersistentPrivateLobbies);
                }
            }
        }
    }
}
