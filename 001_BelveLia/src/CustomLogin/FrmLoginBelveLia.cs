using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Forms.Components;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.CustomLogin
{
    /// <summary>
    /// Logs in with a BelveLia account's email and password.
    /// </summary>
    public class FrmLoginBelveLia : FrmDialogBase
    {
        private PlaceholderTextbox txtEmail;
        private PlaceholderTextbox txtPassword;
        private Button btnReset;
        private BelveLiaPrivateUser _user;

        public FrmLoginBelveLia(AppPreferences prefs) : base(prefs)
        {
            titleBar.Title = Translate("FrmLoginBelveLia.Title");
            lblHeader.Text = Translate("FrmLoginBelveLia.lblLogin");
            txtEmail = AddTextbox("txtEmail");
            txtEmail.TextPlaceholder = Translate("FrmRegisterNewAccount.txtEmail.TextPlaceholder");
            txtPassword = AddTextbox("txtPassword", true);
            txtPassword.TextPlaceholder = Translate("FrmRegisterNewAccount.txtPassword.TextPlaceholder");
            btnReset = AddRow(new Button { Name = "btnReset", FlatStyle = FlatStyle.Flat, ForeColor = Color.White, Font = new Font("Calibri", 11.25F, FontStyle.Underline) }, 26);
            btnReset.FlatAppearance.BorderSize = 0;
            btnReset.Text = Translate("FrmLoginBelveLia.btnReset");
            btnReset.Click += btnReset_Click;
            btnContinue.Click += btnLogin_Click;
            EndLayout(Translate("FrmLoginBelveLia.btnLogin"), Translate("FrmPasswordReset.btnClose"));
        }

        /// <summary>
        /// The logged-in user, or null when the window is closed without logging in.
        /// </summary>
        public BelveLiaPrivateUser Login()
        {
            _user = null;
            ShowDialog();
            return _user;
        }

        private void btnLogin_Click(object sender, EventArgs e)
        {
            LoginResponse response = BelveLiaWebApi.BelveLiaLogin(ApplicationPreferences, new BelveLiaLoginRequest
            {
                Email = txtEmail.Text.Trim(),
                Password = txtPassword.Text
            });
            if (response?.IsSuccess == true)
                _user = response.User;
            ShowOutcome(response, response?.IsSuccess == true, response?.Message, Translate("FrmLoginBelveLia.SuccesLogin"));
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            new FrmPasswordReset(ApplicationPreferences).ShowDialog();
        }
    }
}
