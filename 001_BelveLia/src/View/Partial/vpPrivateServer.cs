/*
 * Shows a translated notice with one button that asks the web API to create a private lobby for
 * the current user. The constructor stores the preferences and user before filling label texts,
 * because the translation lookups read the stored language. A click tries the creation call up to
 * three times, stores any returned lobby on the shared user object, and then reports the change
 * through NeedRefresh and PropertyChanged so the host can react.
 */
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;

namespace BelveLia.View.Partial
{
    public partial class vpPrivateServer : System.Windows.Forms.UserControl
    {
        #region Interface Events

        public vpPrivateServer(Common.AppPreferences prefs, Common.Entity.BelveLiaPrivateUser user)
        {
            // Runs first so the controls exist before InitFormLang replaces their designer
            // placeholder texts.
            InitializeComponent();
            ApplicationPreferences = prefs;
            BelveLiaCurrentUser = user;
            InitFormLang();
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // The composited style double-buffers painting of this control and its children,
                // which cuts flicker over the stretched background image.
                System.Windows.Forms.CreateParams handleparams = base.CreateParams;
                handleparams.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return handleparams;
            }
        }

        /// <summary>
        /// An empty body skips base.OnPaint, so handlers attached to Paint are not raised; the
        /// background and child controls still draw themselves.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
        }

        #endregion Interface Events

        #region Init

        private void InitFormLang()
        {
            lblComingSoon.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServer.lblComingSoon", ApplicationPreferences.Language);
            lblReason.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServer.lblReason", ApplicationPreferences.Language);
            // Two line breaks leave one blank line between the two translated paragraphs.
            lblReason.Text += Environment.NewLine;
            lblReason.Text += Environment.NewLine;
            lblReason.Text += Commun.Translate.Translator.GetTranslation("vpPrivateServer.lblReasonP2", ApplicationPreferences.Language);
            btnCreate.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServer.btnCreate", ApplicationPreferences.Language);
        }

        #endregion Init

        #region Properties

        private Common.AppPreferences ApplicationPreferences { get; set; }
        private Common.Entity.BelveLiaPrivateUser BelveLiaCurrentUser { get; set; }

        private bool _needRefresh = false;

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected void SetPropertyField<T>(string propertyName, ref T field, T newValue)
        {
            if (!System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        public bool NeedRefresh
        {
            get => _needRefresh;
            // Subscribers receive the name "RefreshWindow", and only when the value changes:
            // setting true while it is already true raises nothing.
            set => SetPropertyField("RefreshWindow", ref _needRefresh, value);
        }

        #endregion Properties

        #region Button Events

        private void btnCreate_Click(object sender, EventArgs e)
        {
            BaseRequest lobbyReq = new BaseRequest
            {
                UserUid = BelveLiaCurrentUser.UserUid
            };

            // Up to three attempts with no pause between them; the first non-null successful
            // response ends the loop, and if all three fail the user's lobby is left as it was.
            for (int i = 0; i < 3; i++)
            {
                CreatePrivateLobbyResponse response = WebAPI.BelveLiaWebApi.CreatePrivateLobby(ApplicationPreferences, lobbyReq);
                if (response != null && response.IsSuccess)
                {
                    BelveLiaCurrentUser.PrivateLobby = response.PrivateLobby;
                    break;
                }
            }

            // Tests the user object rather than the loop outcome, so a lobby already present
            // before the click also sets the flag.
            if (BelveLiaCurrentUser.PrivateLobby != null)
            {
                NeedRefresh = true;
            }
        }

        #endregion Button Events
    }
}
