using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Forms.Components;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;
using System.Windows.Forms;

namespace BelveLia
{
    /// <summary>
    /// Finds a private lobby by its invitation code.
    /// </summary>
    public class FrmJoinPrivateLobby : FrmDialogBase
    {
        private Label lblInvitCode;
        private PlaceholderTextbox txtInvitCode;
        private BelveLiaPrivateUser BelveLiaUser { get; }
        private PrivateLobbyInfo _lobby;

        public FrmJoinPrivateLobby(AppPreferences prefs, BelveLiaPrivateUser user) : base(prefs)
        {
            BelveLiaUser = user;
            titleBar.Title = Translate("FrmJoinPrivateLobby.Title");
            lblHeader.Text = Translate("FrmJoinPrivateLobby.lblHeader");
            lblInvitCode = AddLabel("lblInvitCode", 24);
            lblInvitCode.Text = Translate("FrmJoinPrivateLobby.lblInvitCode");
            txtInvitCode = AddTextbox("txtInvitCode");
            txtInvitCode.TextPlaceholder = Translate("FrmJoinPrivateLobby.txtInvitCode.placeholder");
            btnContinue.Click += btnContinue_Click;
            EndLayout(Translate("FrmJoinPrivateLobby.btnContinue"), Translate("FrmJoinPrivateLobby.btnClose"));
        }

        /// <summary>
        /// The lobby of the code entered, or null when the dialog is cancelled.
        /// </summary>
        public PrivateLobbyInfo GetPrivateLobbyUniqueID()
        {
            _lobby = null;
            ShowDialog();
            return _lobby;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            string code = txtInvitCode.Text.Trim();
            GetPrivateLobbyUidResponse response = BelveLiaWebApi.GetPrivateLobbyUid(ApplicationPreferences, new GetPrivateLobbyUidRequest
            {
                UserUid = BelveLiaUser.UserUid,
                PrivateHash = code
            });
            if (response?.IsSuccess == true)
                _lobby = new PrivateLobbyInfo { PrivateLobbyUniqueID = response.PrivateLobbyUid, PrivateLobbyHash = code };
            ShowOutcome(response, response?.IsSuccess == true, response?.Message, string.Format(Translate("FrmJoinPrivateLobby.joining"), response?.PrivateLobbyName));
        }
    }
}
