/*
 * Runs a modal login hub: GetLoggedUser clears the current user, shows the form modally and
 * returns whatever a click handler stored before closing it. Xbox and Discord sign-ins collect a
 * profile from their own window and send it to the web API, keeping the user from a successful
 * LoginResponse. The BelveLia sign-in returns the user directly. On success the optional sound
 * plays, a status message shows for one second and the form closes; on failure the status bar
 * shows an error and the form stays open for another try.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using BelveLia.Commun.Translate;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.CustomLogin;
using BelveLia.Discord;
using BelveLia.Discord.Response;
using BelveLia.Forms.Components;
using BelveLia.Properties;
using BelveLia.Utils;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using BelveLia.XboxLiveLogin;

namespace BelveLia
{
    public partial class frmHome : BorderlessFormBase
    {
        /// <summary>
        /// application preferences
        /// </summary>
        public AppPreferences ApplicationPreferences
        {
            get;
            set;
        }

        /// <summary>
        /// current User
        /// </summary>
        public BelveLiaPrivateUser BelveLiaCurrentUser
        {
            get;
            set;
        }

        /// <summary>
        /// constructor.
        /// </summary>
        public frmHome(AppPreferences prefs)
        {
            // InitializeComponent must come first because it creates the controls InitFormLang
            // writes to, and the preferences must be set before InitFormLang because it reads
            // their Language.
            this.InitializeComponent();
            this.ApplicationPreferences = prefs;
            this.InitFormLang();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var MyParams = base.CreateParams;
                // 0x02000000 is the Win32 WS_EX_COMPOSITED extended style, which paints the window
                // and all its child controls together with double buffering, reducing flicker over
                // the stretched background image.
                MyParams.ExStyle |= 0x02000000;

                return MyParams;
            }
        }

        #region FORM

        private void InitFormLang()
        {
            this.titleBar.Title = Translator.GetTranslation("FrmHome.Title", this.ApplicationPreferences.Language);
            this.lblRegisterLogIn.Text = Translator.GetTranslation("FrmHome.lblRegisterLogIn", this.ApplicationPreferences.Language);
            this.lblLogin.Text = Translator.GetTranslation("FrmHome.lblLogin", this.ApplicationPreferences.Language);
            // The two leading spaces keep a gap between the button image and its text, matching
            // the designer's default texts.
            this.btnLoginXbox.Text = "  " + Translator.GetTranslation("FrmHome.btnLoginXbox", this.ApplicationPreferences.Language);
            this.btnLoginDiscord.Text = "  " + Translator.GetTranslation("FrmHome.btnLoginDiscord", this.ApplicationPreferences.Language);
            this.btnLoginBelveLia.Text = "  " + Translator.GetTranslation("FrmHome.btnLoginBelveLia", this.ApplicationPreferences.Language);
            this.lblRegister.Text = Translator.GetTranslation("FrmHome.lblRegister", this.ApplicationPreferences.Language);
            this.btnRegister.Text = "  " + Translator.GetTranslation("FrmHome.btnRegister", this.ApplicationPreferences.Language);
        }

        #endregion

        #region PUBLIC METHOD

        public BelveLiaPrivateUser GetLoggedUser()
        {
            // Reset first so that closing the form without a successful login returns null, and a
            // second call never returns the user from an earlier call.
            this.BelveLiaCurrentUser = null;
            // ShowDialog blocks until a handler calls Close or the window is closed from the title
            // bar; the handlers set BelveLiaCurrentUser before closing, so the value is ready
            // here.
            this.ShowDialog();
            return this.BelveLiaCurrentUser;
        }

        #endregion

        #region XBOX

        private void btnLoginXbox_Click(object sender, EventArgs e)
        {
            FrmXboxLiveLogin frmXbox = new FrmXboxLiveLogin(this.ApplicationPreferences.Language);
            XboxLiveProfile xboxUser = frmXbox.SignIn();

            // RefreshDatetime is local time taken when the request is built, not a time reported
            // by Xbox Live.
            XboxLiveLoginRequest apiRequest = new XboxLiveLoginRequest()
            {
                XboxUid = xboxUser.XboxUid,
                Gamertag = xboxUser.GamerTag,
                AvatarUrl = xboxUser.PictureUrlSSL,
                JsonToken = xboxUser.MicrosoftAccessToken,
                RefreshDatetime = DateTime.Now
            };

            LoginResponse loginResponse = BelveLiaWebApi.XboxLiveLogin(this.ApplicationPreferences, apiRequest);
            // Three outcomes: success stores the user and closes; a failed response shows the
            // server's own message; a null response shows the generic translated error.
            if(loginResponse != null && loginResponse.IsSuccess)
            {
                this.BelveLiaCurrentUser = loginResponse.User;

                if(this.ApplicationPreferences.EnableSound == SwitchEnum.On)
                    AudioUtils.PlayWeShallSailTogether();

                this.statusBar.ShowMessage(StatusEnum.Information, Translator.GetTranslation("FrmHome.SuccesLogin.Xbox", this.ApplicationPreferences.Language));
                // Update forces the status bar to repaint now, because the one-second Thread.Sleep
                // blocks the UI thread and the message would otherwise never be drawn before
                // Close.
                this.statusBar.Update();
                Thread.Sleep(1000);
                this.Close();

            }
            else if(loginResponse != null)
            {
                this.statusBar.ShowMessage(StatusEnum.Error, loginResponse.Message);
            }
            else
            {
                this.statusBar.ShowMessage(StatusEnum.Error, Translator.GetTranslation("WebAPI.UnhandledError", this.ApplicationPreferences.Language));
            }
        }
        #endregion

        #region DISCORD

        private void btnLoginDiscord_Click(object sender, EventArgs e)
        {
            DiscordConnection frmDiscord = new DiscordConnection(this.ApplicationPreferences.Language);
            DiscordUserResponse discordResponse = frmDiscord.Connect();

            // A null result returns silently with no status message, and the form stays open.
            if(discordResponse == null)
                return;

            DiscordLoginRequest apiRequest = new DiscordLoginRequest()
            {
                Id = discordResponse.Id,
                Username = discordResponse.Username,
                Discriminator = discordResponse.Discriminator,
                AvatarHash = discordResponse.AvatarHash,
                JsonToken = discordResponse.DiscordAccessToken,
                RefreshDatetime = DateTime.Now
            };

            // Same success, failure and null handling as the Xbox path, with a Discord-specific
            // success message.
            LoginResponse loginResponse = BelveLiaWebApi.DiscordLogin(this.ApplicationPreferences, apiRequest);
            if(loginResponse != null && loginResponse.IsSuccess)
            {
                this.BelveLiaCurrentUser = loginResponse.User;

                if(this.ApplicationPreferences.EnableSound == SwitchEnum.On)
                    AudioUtils.PlayWeShallSailTogether();

                this.statusBar.ShowMessage(StatusEnum.Information, Translator.GetTranslation("FrmHome.SuccesLogin.Discord", this.ApplicationPreferences.Language));
                this.statusBar.Update();
                Thread.Sleep(1000);
                this.Close();
            }
            else if(loginResponse != null)
            {
                this.statusBar.ShowMessage(StatusEnum.Error, loginResponse.Message);
            }
            else
            {
                this.statusBar.ShowMessage(StatusEnum.Error, Translator.GetTranslation("WebAPI.UnhandledError", this.ApplicationPreferences.Language));
            }
        }

        #endregion

        #region BELVELIA

        private void btnLoginBelveLia_Click(object sender, EventArgs e)
        {
            FrmLoginBelveLia frmLogin = new FrmLoginBelveLia(this.ApplicationPreferences);
            // No web API call is made here; a non-null user is accepted as is, and null leads to
            // the translated error below.
            BelveLiaPrivateUser fcUser = frmLogin.Login();

            if(fcUser != null)
            {
                this.BelveLiaCurrentUser = fcUser;

                if(this.ApplicationPreferences.EnableSound == SwitchEnum.On)
                    AudioUtils.PlayWeShallSailTogether();

                this.statusBar.ShowMessage(StatusEnum.Information, Translator.GetTranslation("FrmHome.SuccesLogin.BelveLia", this.ApplicationPreferences.Language));
                this.statusBar.Update();
                Thread.Sleep(1000);
                this.Close();
            }
            else
            {
                this.statusBar.ShowMessage(StatusEnum.Error, Translator.GetTranslation("FrmHome.ErrorLogin.BelveLia", this.ApplicationPreferences.Language));
            }
        }

        #endregion

        private void btnRegister_Click(object sender, EventArgs e)
        {
            FrmRegisterNewAccount frmRegister = new FrmRegisterNewAccount(this.ApplicationPreferences);
            // Registering does not log anyone in: after this dialog returns, the home form stays
            // open and BelveLiaCurrentUser is unchanged.
            frmRegister.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // explicitly.
            frmRegister.Dispose();
        }
    }
}
