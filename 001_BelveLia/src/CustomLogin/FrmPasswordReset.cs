using BelveLia.Common;
using BelveLia.Forms.Components;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;
using System.Windows.Forms;

namespace BelveLia.CustomLogin
{
    /// <summary>
    /// Asks the service to reset the password of the account with an email, and shows when that
    /// request expires.
    /// </summary>
    public class FrmPasswordReset : FrmDialogBase
    {
        private PlaceholderTextbox txtEmail;
        private Label lblExpire;

        public FrmPasswordReset(AppPreferences prefs) : base(prefs)
        {
            titleBar.Title = Translate("FrmPasswordReset.Title");
            lblHeader.Text = Translate("FrmPasswordReset.lblHeader");
            txtEmail = AddTextbox("txtEmail");
            txtEmail.TextPlaceholder = Translate("FrmPasswordReset.txtEmail.TextPlaceholder");
            lblExpire = AddLabel("lblExpire", 40);
            btnContinue.Click += btnContinue_Click;
            EndLayout(Translate("FrmPasswordReset.btnContinue"), Translate("FrmPasswordReset.btnClose"));
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            lblExpire.Text = string.Empty;
            PasswordResetResponse response = BelveLiaWebApi.PasswordReset(ApplicationPreferences, new PasswordResetRequest { Email = txtEmail.Text.Trim() });
            if (response?.IsSuccess == true)
            {
                ShowStatus(StatusEnum.Success, Translate("FrmPasswordReset.SuccesReset"));
                lblExpire.Text = string.Format(Translate("FrmPasswordReset.lblExpire"), response.ExpireDatetime?.ToString("yyyy-MM-dd HH:mm"));
            }
            else
                ShowOutcome(response, false, response?.Message, null);
        }
    }
}
