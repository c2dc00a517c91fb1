using BelveLia.Common.Entity;
using BelveLia.Commun.Translate;
using BelveLia.CustomLogin;
using BelveLia.Forms.Components;
using BelveLia.SignIn;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using System;
using System.Windows.Forms;
using Xunit;

namespace BelveLia.Tests
{
    [Collection("service")]
    public class SignInTests
    {
        private readonly ServiceFixture _service;

        public SignInTests(ServiceFixture service)
        {
            _service = service;
            // This changes the shared preferences, so sound stays off for every later test in the
            // collection.
            _service.Prefs.EnableSound = BelveLia.Common.Enums.SwitchEnum.Off;
        }

        private string NewAccount(string name)
        {
            string email = $"{name}.{Guid.NewGuid():N}@example.org";
            BelveLiaWebApi.RegisterNewBelveLiaAccount(_service.Prefs, new UserRegisterRequest { DisplayName = name, Email = email, Password = "secret1" });
            return email;
        }

        private (BelveLiaPrivateUser user, string status) LogIn(string email, string password)
        {
            // Login() shows this dialog and returns once it closes. The handler fills it, reads
            // the status and closes it.
            var dialog = new FrmLoginBelveLia(_service.Prefs);
            string status = null;
            BelveLiaPrivateUser user = null;
            Ui.Drive(() => user = dialog.Login(), (typeof(FrmLoginBelveLia), form =>
            {
                Ui.Find<PlaceholderTextbox>(form, "txtEmail").Text = email;
                Ui.Find<PlaceholderTextbox>(form, "txtPassword").Text = password;
                Ui.Click(form, "btnContinue");
                status = Ui.Status(form);
                form.Close();
            }));
            return (user, status);
        }

        [Fact]
        public void AccountLogInIsAcceptedOrShowsTheRefusal()
        {
            string email = NewAccount("Logger");
            var refused = LogIn(email, "wrong-password");
            Assert.Null(refused.user);
            // The refusal text is compared as written, not through Translator, unlike the success
            // message below.
            Assert.Equal("Wrong email or password.", refused.status);

            var accepted = LogIn(email, "secret1");
            Assert.Equal("Logger", accepted.user.DisplayName);
            Assert.Equal(Translator.GetTranslation("FrmLoginBelveLia.SuccesLogin"), accepted.status);
        }

        [Fact]
        public void PasswordResetOpensFromTheLogInAndAnswersKnownEmailsOnly()
        {
            string email = NewAccount("Forgetful");
            string known = null, expire = null, unknown = null;
            // The log-in window's btnReset opens the reset window, which then gets its own
            // handler.
            Ui.Drive(() => new FrmLoginBelveLia(_service.Prefs).Login(),
                (typeof(FrmLoginBelveLia), form => Ui.Click(form, "btnReset")),
                (typeof(FrmPasswordReset), form =>
                {
                    var txtEmail = Ui.Find<PlaceholderTextbox>(form, "txtEmail");
                    txtEmail.Text = email;
                    Ui.Click(form, "btnContinue");
                    known = Ui.Status(form);
                    expire = Ui.Find<Label>(form, "lblExpire").Text;
                    txtEmail.Text = "nobody@example.org";
                    Ui.Click(form, "btnContinue");
                    unknown = Ui.Status(form);
                    form.Close();
                    // With the reset window gone, this closes the first window still open so
                    // Login() can return.
                    Application.OpenForms[0].Close();
                }));
            Assert.Equal(Translator.GetTranslation("FrmPasswordReset.SuccesReset"), known);
            // The expiry lies one hour ahead; only its day is compared, as yyyy-MM-dd.
            Assert.Contains(DateTime.Now.AddHours(1).ToString("yyyy-MM-dd"), expire);
            Assert.Equal("No account uses this email.", unknown);
        }

        [Fact]
        public void RegistrationChecksEachFieldThenMakesTheAccount()
        {
            string email = $"new.{Guid.NewGuid():N}@example.org";
            var results = new System.Collections.Generic.List<string>();
            Ui.Drive(() => new FrmRegisterNewAccount(_service.Prefs).ShowDialog(), (typeof(FrmRegisterNewAccount), form =>
            {
                // Fills all four fields, continues and keeps the status line.
                void Try(string name, string mail, string password, string password2)
                {
                    Ui.Find<PlaceholderTextbox>(form, "txtDisplayName").Text = name;
                    Ui.Find<PlaceholderTextbox>(form, "txtEmail").Text = mail;
                    Ui.Find<PlaceholderTextbox>(form, "txtPassword").Text = password;
                    Ui.Find<PlaceholderTextbox>(form, "txtPassword2").Text = password2;
                    Ui.Click(form, "btnContinue");
                    results.Add(Ui.Status(form));
                }
                // Each call breaks one rule, in the order the checks below expect: empty name,
                // "Short" too short, empty email, malformed email, empty password, "12345" too
                // short, empty confirmation, mismatched confirmation. The last call succeeds.
                Try("", email, "secret1", "secret1");
                Try("Short", email, "secret1", "secret1");
                Try("Navigator", "", "secret1", "secret1");
                Try("Navigator", "not-an-email", "secret1", "secret1");
                Try("Navigator", email, "", "secret1");
                Try("Navigator", email, "12345", "12345");
                Try("Navigator", email, "secret1", "");
                Try("Navigator", email, "secret1", "secret2");
                Try("Navigator", email, "secret1", "secret1");
            }));
            // A second dialog with the same email must now be refused as taken.
            Ui.Drive(() => new FrmRegisterNewAccount(_service.Prefs).ShowDialog(), (typeof(FrmRegisterNewAccount), form =>
            {
                Ui.Find<PlaceholderTextbox>(form, "txtDisplayName").Text = "Navigator";
                Ui.Find<PlaceholderTextbox>(form, "txtEmail").Text = email;
                Ui.Find<PlaceholderTextbox>(form, "txtPassword").Text = "secret1";
                Ui.Find<PlaceholderTextbox>(form, "txtPassword2").Text = "secret1";
                Ui.Click(form, "btnContinue");
                results.Add(Ui.Status(form));
                form.Close();
            }));
            string[] checks = { "DisplayNameEmpty", "DisplayNameTooShort", "EmailEmpty", "InvalidEmail", "PasswordEmpty",
                "PasswordTooShort", "Password2Empty", "PasswordNotEquals" };
            // The first eight statuses are the errors, the ninth is the success, and the tenth is
            // the refusal of the taken email.
            Assert.Equal(Array.ConvertAll(checks, key => Translator.GetTranslation("FrmRegisterNewAccount.Error." + key)), results.GetRange(0, 8));
            Assert.Equal(Translator.GetTranslation("FrmRegisterNewAccount.Success"), results[8]);
            Assert.Equal("An account already uses this email.", results[9]);
            // The new account must also log in.
            Assert.Equal("Navigator", LogIn(email, "secret1").user.DisplayName);
        }

        private BelveLiaPrivateUser SignInFromHome(string button, string name)
        {
            // NamePrompt is answered with this name, so no prompt waits for a person. It is reset
            // in finally so later tests get no leftover answer.
            NamePrompt.Answer = title => name;
            try
            {
                BelveLiaPrivateUser user = null;
                Ui.Drive(() => user = new frmHome(_service.Prefs).GetLoggedUser(), (typeof(frmHome), form =>
                {
                    Ui.Click(form, button);
                    // The window may already be gone after the sign-in. It is closed only if still
                    // shown, so GetLoggedUser can return.
                    if (form.Visible) form.Close();
                }));
                return user;
            }
            finally
            {
                NamePrompt.Answer = null;
            }
        }

        [Fact]
        public void XboxAndDiscordSignInsMakeThenFindTheSameUser()
        {
            var xbox = SignInFromHome("btnLoginXbox", "SeaDog");
            Assert.Equal("Xbox", xbox.AccountType);
            Assert.Equal("SeaDog", xbox.DisplayName);
            // Signing in again with the same name must find the same user, not make a new one.
            Assert.Equal(xbox.UserUid, SignInFromHome("btnLoginXbox", "SeaDog").UserUid);

            var discord = SignInFromHome("btnLoginDiscord", "Parrot");
            Assert.Equal("Discord", discord.AccountType);
            Assert.Equal(discord.UserUid, SignInFromHome("btnLoginDiscord", "Parrot").UserUid);
            // With no name given, no user is returned.
            Assert.Null(SignInFromHome("btnLoginDiscord", null));
        }
    }
}
