using BelveLia.Common;
using BelveLia.Forms.Components;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;
using System.Net.Mail;

namespace BelveLia.CustomLogin
{
    /// <summary>
    /// Makes a new BelveLia account; the person then logs in with it.
    /// </summary>
    public class FrmRegisterNewAccount : FrmDialogBase
    {
        private PlaceholderTextbox txtDisplayName;
        private PlaceholderTextbox txtEmail;
        private PlaceholderTextbox txtPassword;
        private PlaceholderTextbox txtPassword2;

        public FrmRegisterNewAccount(AppPreferences prefs) : base(prefs)
        {
            titleBar.Title = Translate("FrmRegisterNewAccount.Title");
            lblHeader.Text = Translate("FrmRegisterNewAccount.lblRegister");
            txtDisplayName = AddTextbox("txtDisplayName");
            txtDisplayName.TextPlaceholder = Translate("FrmRegisterNewAccount.txtDisplayName.TextPlaceholder");
            txtEmail = AddTextbox("txtEmail");
            txtEmail.TextPlaceholder = Translate("FrmRegisterNewAccount.txtEmail.TextPlaceholder");
            txtPassword = AddTextbox("txtPassword", true);
            txtPassword.TextPlaceholder = Translate("FrmRegisterNewAccount.txtPassword.TextPlaceholder");
            txtPassword2 = AddTextbox("txtPassword2", true);
            txtPassword2.TextPlaceholder = Translate("FrmRegisterNewAccount.txtPassword2.TextPlaceholder");
            btnContinue.Click += btnRegister_Click;
            EndLayout(Translate("FrmRegisterNewAccount.btnRegister"), Translate("FrmPasswordReset.btnClose"));
        }

        /// <summary>
        /// The translation key of the first check the fields fail, or null when all pass.
        /// </summary>
        private string FirstError()
        {
            string displayName = txtDisplayName.Text.Trim();
            if (displayName.Length == 0) return "FrmRegisterNewAccount.Error.DisplayNameEmpty";
            if (displayName.Length < 6) return "FrmRegisterNewAccount.Error.DisplayNameTooShort";
            if (txtEmail.Text.Trim().Length == 0) return "FrmRegisterNewAccount.Error.EmailEmpty";
            try
            {
                if (new MailAddress(txtEmail.Text.Trim()).Address != txtEmail.Text.Trim()) return "FrmRegisterNewAccount.Error.InvalidEmail";
            }
            catch (FormatException)
            {
                return "FrmRegisterNewAccount.Error.InvalidEmail";
            }
            if (txtPassword.Text.Length == 0) return "FrmRegisterNewAccount.Error.PasswordEmpty";
            if (txtPassword.Text.Length < 6) return "FrmRegisterNewAccount.Error.PasswordTooShort";
            if (txtPassword2.Text.Length == 0) return "FrmRegisterNewAccount.Error.Password2Empty";
            if (txtPassword.Text != txtPassword2.Text) return "FrmRegisterNewAccount.Error.PasswordNotEquals";
            return null;
        }

        private void btnRegister_Click(object sender, EventArgs e)
        {
            string error = FirstError();
            if (error != null)
            {
                ShowStatus(StatusEnum.Error, Translate(error));
                return;
            }
            BaseResponse response = BelveLiaWebApi.RegisterNewBelveLiaAccount(ApplicationPreferences, new UserRegisterRequest
            {
                DisplayName = txtDisplayName.Text.Trim(),
                Email = txtEmail.Text.Trim(),
                Password = txtPassword.Text
            });
            ShowOutcome(response, response?.IsSuccess == true, response?.Message, Translate("FrmRegisterNewAccount.Success"));
        }
    }
}
