/*
 * Displays the current user's private lobby (logo, name, invitation hash and creation time) and
 * offers rename, new invitation code and logo change actions. The constructor reads every shown
 * value from user.PrivateLobby, so that lobby must be set before this control is built. Button
 * availability is decided once, from the user's plan, during construction. Each action writes its
 * result into the shared user's PrivateLobby first and then refreshes the matching control from
 * it, so other views holding the same user object see the change.
 */
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using System;

namespace BelveLia.View.Partial
{
    public partial class vpPrivateServerManage : System.Windows.Forms.UserControl
    {
        #region Properties

        private AppPreferences ApplicationPreferences { get; set; }
        private BelveLiaPrivateUser BelveLiaCurrentUser { get; set; }

        #endregion Properties

        #region Interface Events

        public vpPrivateServerManage(AppPreferences prefs, BelveLiaPrivateUser user)
        {
            InitializeComponent();
            ApplicationPreferences = prefs;
            BelveLiaCurrentUser = user;
            // PrivateLobby is dereferenced without a check, so a user without a lobby throws here.
            pctImageProfile.BackgroundImage = user.PrivateLobby.Logo;
            lblLobbyName.Text = user.PrivateLobby.Name;
            lblPrivateHashValue.Text = user.PrivateLobby.PrivateHash;

            lblLobbyCreationDateValue.Text = user.PrivateLobby.CreationDatetime.ToString("yyy-MM-dd HH:mm:ss");
            // Called after ApplicationPreferences is assigned, because every lookup reads its
            // Language.
            InitFormLang();
            // Free gets none of the three actions. Legendary gets rename and a new invitation
            // code, and Supporter also gets the image change. Any other plan keeps the designer's
            // button and label states.
            if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Free)
            {
                this.btnChangeImage.Enabled = false;
                this.lblImageFeatureReserved.Visible = true;
                this.btnChangeLobbyName.Enabled = false;
                this.btnNewInvitationCode.Enabled = false;
                this.lblLegendaryFeatures.Visible = true;
            }
            else if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Legendary)
            {
                this.btnChangeImage.Enabled = false;
                this.lblImageFeatureReserved.Visible = true;
                this.btnChangeLobbyName.Enabled = true;
                this.btnNewInvitationCode.Enabled = true;
                this.lblLegendaryFeatures.Visible = false;
            }
            else if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Supporter)
            {
                this.btnChangeImage.Enabled = true;
                this.lblImageFeatureReserved.Visible = false;
                this.btnChangeLobbyName.Enabled = true;
                this.btnNewInvitationCode.Enabled = true;
                this.lblLegendaryFeatures.Visible = false;
            }
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                // Composited painting double-buffers this control and its children to cut flicker
                // while they redraw.
                System.Windows.Forms.CreateParams handleparams = base.CreateParams;
                handleparams.ExStyle |= 0x02000000;   // Turn on WS_EX_COMPOSITED
                return handleparams;
            }
        }

        #endregion Interface Events

        #region Init

        private void InitFormLang()
        {
            lblPrivateLobby.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServerManage.lblPrivateLobby", ApplicationPreferences.Language);
            lblPrivateHash.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServerManage.lblPrivateHash", ApplicationPreferences.Language);
            lblLobbyCreationDate.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServerManage.lblLobbyCreationDate", ApplicationPreferences.Language);
            btnChangeImage.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServerManage.btnChangeImage", ApplicationPreferences.Language);
            // The two plan notices use shared app-wide keys rather than keys prefixed with this
            // control's name.
            lblImageFeatureReserved.Text = Commun.Translate.Translator.GetTranslation("app.plan.supporter.required", ApplicationPreferences.Language);
            lblLegendaryFeatures.Text = Commun.Translate.Translator.GetTranslation("app.plan.legendary.required.plurial", ApplicationPreferences.Language);
            btnChangeLobbyName.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServerManage.btnChangeLobbyName", ApplicationPreferences.Language);
            btnNewInvitationCode.Text = Commun.Translate.Translator.GetTranslation("vpPrivateServerManage.btnNewInvitationCode", ApplicationPreferences.Language);
        }

        #endregion Init

        #region Button Events

        private void tglPlaySound_CheckedChanged(object sender, EventArgs e)
        {
            ApplicationPreferences.EnableSound = ((System.Windows.Forms.CheckBox)sender).Checked ? SwitchEnum.On : SwitchEnum.Off;
            ConfigSerializer.SerializePreferences(ApplicationPreferences);
        }

        private void btnChangeLobbyName_Click(object sender, EventArgs e)
        {
            // A new form is built on each click with the same preferences and user; only the
            // string it returns decides whether anything changes here.
            FrmChangePrivateLobbyName frm = new FrmChangePrivateLobbyName(ApplicationPreferences, BelveLiaCurrentUser);
            string newLobbyName = frm.GetNewPrivateLobbyName();
            // A null or empty result leaves both the stored name and the label unchanged.
            if (!string.IsNullOrEmpty(newLobbyName))
            {
                BelveLiaCurrentUser.PrivateLobby.Name = newLobbyName;
                lblLobbyName.Text = BelveLiaCurrentUser.PrivateLobby.Name;
            }
        }

        private void btnNewInvitationCode_Click(object sender, EventArgs e)
        {
            WebAPI.Request.LobbyRequest lobbyNewPrivateHash = new WebAPI.Request.LobbyRequest
            {
                UserUid = BelveLiaCurrentUser.UserUid,
                LobbyUid = BelveLiaCurrentUser.PrivateLobby.LobbyUid
            };

            // Up to three attempts without delay; only PrivateHash is taken from a successful
            // response, and if every attempt fails the old hash stays stored and displayed.
            for (int i = 0; i < 3; i++)
            {
                WebAPI.Response.CreatePrivateLobbyResponse response = WebAPI.BelveLiaWebApi.CreateNewPrivateHash(ApplicationPreferences, lobbyNewPrivateHash);
                if (response != null && response.IsSuccess)
                {
                    BelveLiaCurrentUser.PrivateLobby.PrivateHash = response.PrivateLobby.PrivateHash;
                    // The hash box is a read-only, borderless TextBox, so the user can select and
                    // copy the code but not edit it.
                    lblPrivateHashValue.Text = BelveLiaCurrentUser.PrivateLobby.PrivateHash;
                    break;
                }
            }
        }

        private void btnChangeImage_Click(object sender, EventArgs e)
        {
            FrmChangeLobbyImage frmChangeLobbyImage = new FrmChangeLobbyImage(ApplicationPreferences, BelveLiaCurrentUser);
            System.Drawing.Image newImage = frmChangeLobbyImage.GetNewLobbyImage();
            // A null image means nothing was chosen; otherwise the same Image instance becomes
            // both the displayed background and the stored logo.
            if (newImage != null)
            {
                this.pctImageProfile.BackgroundImage = newImage;
                BelveLiaCurrentUser.PrivateLobby.Logo = newImage;
            }
        }

        #endregion Button Events
    }
}
