/*
 * Shows the signed-in user's profile, their plan next to the other plans, and the language and
 * sound settings. The constructor fills the profile fields from the user, marks the current plan
 * with an extra label, hides upgrade buttons that don't apply, then translates every text and sets
 * the two settings controls. Language and sound changes write into the shared preferences object
 * and save it at once; a language change also translates the control again. A parent watches
 * Language and NeedToClose through PropertyChanged; NeedToClose is set to true only after a
 * successful Xbox sign-out.
 */
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Utils;
using BelveLia.Commun.Translate;
using System;
using BelveLia.Properties;
using BelveLia.XboxLiveLogin;
using System.Drawing;

namespace BelveLia.View.Partial
{
    public partial class vpHome : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for Language; it changes only through SetPropertyField, so every real
        /// change raises PropertyChanged.
        /// </summary>
        private LanguageEnum _language;


        /// <summary>
        /// The preferences object passed to the constructor; the handlers below change it in place
        /// and save all of it, so the caller sees those edits too.
        /// </summary>
        private AppPreferences ApplicationPreferences { get; set; }

        private BelveLiaPrivateUser BelveLiaCurrentUser { get; set; }

        private bool _needToClose;
        /// <summary>
        /// Label created in the constructor and placed in the current plan's panel; InitFormLang
        /// sets its text on every call.
        /// </summary>
        private Label _lblActualPlan { get; set; }

        /// <summary>
        /// Language
        /// </summary>
        public LanguageEnum Language
        {
            get => _language;
            // The constructor sets this before any parent can subscribe, so that first change
            // raises no event.
            set => SetPropertyField("Language", ref _language, value);
        }

        public bool NeedToClose
        {
            get => _needToClose;
            // The event carries the name "NeedToCloseApp", not "NeedToClose", so a listener must
            // compare against that string.
            set => SetPropertyField("NeedToCloseApp", ref _needToClose, value);
        }

        public vpHome(AppPreferences prefs, BelveLiaPrivateUser user)
        {
            InitializeComponent();
            Language = prefs.Language;
            ApplicationPreferences = prefs;
            BelveLiaCurrentUser = user;

            pctImageProfile.BackgroundImage = ImageUtils.GetAvatarByAccountType(user);

            lblUsername.Text = user.DisplayName;
            lblPublicIdValue.Text = user.PublicId;
            lblAccountTypeValue.Text = user.AccountType;
            lblAccountCreationDateValue.Text = user.CreationDatetime.ToString("yyy-MM-dd HH:mm:ss");

            // Xbox only btn
            btnLogoutXbox.Visible = BelveLiaCurrentUser.AccountType.ToUpper() == "XBOX";

            // Define user plan
            _lblActualPlan = new Label();
            // The font object is shared with lblFreePrice, so the marker matches the price text
            // size.
            _lblActualPlan.Font = lblFreePrice.Font;
            _lblActualPlan.BackColor = Color.Transparent;
            _lblActualPlan.ForeColor = Color.FromArgb(206, 50, 50);
            _lblActualPlan.Name = "lblActualPlan";
            _lblActualPlan.Dock = DockStyle.Bottom;
            // Docked to the bottom with a height of 60, it takes a strip across the bottom of
            // whichever plan panel it is added to.
            _lblActualPlan.Height = 60;
            _lblActualPlan.TextAlign = ContentAlignment.MiddleCenter;

            // Free keeps both upgrade buttons visible, Legendary hides only its own, and Supporter
            // hides both. A plan outside these three gets no marker and keeps the designer's white
            // username color.
            if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Free)
            {
                lblUsername.ForeColor = Utils.ColorUtils.FreePlanColor;
                pnlFree.Controls.Add(_lblActualPlan);
            }
            else if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Legendary)
            {
                lblUsername.ForeColor = Utils.ColorUtils.LegendaryPlanColor;
                pnlLegende.Controls.Add(_lblActualPlan);
                btnLegendeUpgrade.Visible = false;
            }
            else if (BelveLiaCurrentUser.Plan == BelveLiaPlanEnum.Supporter)
            {
                lblUsername.ForeColor = Utils.ColorUtils.SupporterPlanColor;
                pnlSupporter.Controls.Add(_lblActualPlan);
                btnLegendeUpgrade.Visible = false;
                btnSupporterUpgrade.Visible = false;
            }

            // Launch language
            InitFormLang();

            // The cast relies on the combo items having been added in Enum.GetValues order, lowest
            // value first. That makes the index equal to the enum's value. InitFormLang must fill
            // the items first, or this index is out of range. A change here raises
            // cmbLanguage_SelectedIndexChanged, which saves the preferences and translates again.
            cmbLanguage.SelectedIndex = (int)ApplicationPreferences.Language;
            // Checked starts false, so the CheckedChanged handler runs, and saves the preferences,
            // only when sound is stored as On.
            tglPlaySound.Checked = (ApplicationPreferences.EnableSound == SwitchEnum.On);

        }

        #region Double Buffer
        // Paint the control and its children with WS_EX_COMPOSITED
        protected override CreateParams CreateParams
        {
            // Read when the window handle is created, so the style applies from the first paint.
            get
            {
                CreateParams cp = base.CreateParams;
                // The flag is OR-ed in so the extended styles from the base class stay set.
                cp.ExStyle |= 0x02000000;
                return cp;
            }
        }
        #endregion

        /// <summary>
        /// Sets every visible text from the translation keys for ApplicationPreferences.Language.
        /// The constructor and the language handler both call it. It writes _lblActualPlan.Text, so
        /// that label must already exist.
        /// </summary>
        private void InitFormLang()
        {
            // vpHome
            lblWelcome.Text = Translator.GetTranslation("vpHome.lblWelcome", ApplicationPreferences.Language);
            lblPublicId.Text = Translator.GetTranslation("vpHome.lblPublicId", ApplicationPreferences.Language);
            lblAccountType.Text = Translator.GetTranslation("vpHome.lblAccountType", ApplicationPreferences.Language);
            lblAccountCreationDate.Text = Translator.GetTranslation("vpHome.lblAccountCreationDate", ApplicationPreferences.Language);
            lblLanguage.Text = Translator.GetTranslation("vpHome.lblLanguage", ApplicationPreferences.Language);
            lblPlaySound.Text = Translator.GetTranslation("vpHome.lblPlaySound", ApplicationPreferences.Language);
            btnLogoutXbox.Text = Translator.GetTranslation("vpHome.btnLogout", ApplicationPreferences.Language);
            lblAds.Text = Translator.GetTranslation("vpHome.lblAds", ApplicationPreferences.Language);
            lblVitesse.Text = Translator.GetTranslation("vpHome.lblVitesse", ApplicationPreferences.Language);
            lblLobby.Text = Translator.GetTranslation("vpHome.lblLobby", ApplicationPreferences.Language);
            lblBorder.Text = Translator.GetTranslation("vpHome.lblBorder", ApplicationPreferences.Language);
            lblImage.Text = Translator.GetTranslation("vpHome.lblImage", ApplicationPreferences.Language);
            lblPrice.Text = Translator.GetTranslation("vpHome.lblPrice", ApplicationPreferences.Language);

            // vpHome -> pnlFree
            lblPlanFree.Text = Translator.GetTranslation("vpHome.plan.free.title", ApplicationPreferences.Language);
            lblFreeAds.Text = Translator.GetTranslation("vpHome.plan.free.ads", ApplicationPreferences.Language);
            lblFreeVitesse.Text = Translator.GetTranslation("vpHome.plan.free.vitesse", ApplicationPreferences.Language);
            lblFreeLobby.Text = Translator.GetTranslation("vpHome.plan.free.lobby", ApplicationPreferences.Language);
            lblFreeBorder.Text = Translator.GetTranslation("vpHome.plan.free.border", ApplicationPreferences.Language);
            lblFreeImage.Text = Translator.GetTranslation("vpHome.plan.free.image", ApplicationPreferences.Language);
            lblFreePrice.Text = Translator.GetTranslation("vpHome.plan.free.price", ApplicationPreferences.Language);

            // vpHome -> pnlLegende
            lblPlanLegende.Text = Translator.GetTranslation("vpHome.plan.legende.title", ApplicationPreferences.Language);
            lblLegendeAds.Text = Translator.GetTranslation("vpHome.plan.legende.ads", ApplicationPreferences.Language);
            lblLegendeVitesse.Text = Translator.GetTranslation("vpHome.plan.legende.vitesse", ApplicationPreferences.Language);
            lblLegendeLobby.Text = Translator.GetTranslation("vpHome.plan.legende.lobby", ApplicationPreferences.Language);
            lblLegendeBorder.Text = Translator.GetTranslation("vpHome.plan.legende.border", ApplicationPreferences.Language);
            lblLegendeImage.Text = Translator.GetTranslation("vpHome.plan.legende.image", ApplicationPreferences.Language);
            lblLegendePrice.Text = Translator.GetTranslation("vpHome.plan.legende.price", ApplicationPreferences.Language);

            // vpHome -> pnlSupporter
            lblPlanSupporter.Text = Translator.GetTranslation("vpHome.plan.supporter.title", ApplicationPreferences.Language);
            lblSupporterAds.Text = Translator.GetTranslation("vpHome.plan.supporter.ads", ApplicationPreferences.Language);
            lblSupporterVitesse.Text = Translator.GetTranslation("vpHome.plan.supporter.vitesse", ApplicationPreferences.Language);
            lblSupporterLobby.Text = Translator.GetTranslation("vpHome.plan.supporter.lobby", ApplicationPreferences.Language);
            lblSupporterBorder.Text = Translator.GetTranslation("vpHome.plan.supporter.border", ApplicationPreferences.Language);
            lblSupporterImage.Text = Translator.GetTranslation("vpHome.plan.supporter.image", ApplicationPreferences.Language);
            lblSupporterPrice.Text = Translator.GetTranslation("vpHome.plan.supporter.price", ApplicationPreferences.Language);
            // The upgrade buttons share one key, so both get the same text.
            _lblActualPlan.Text = Translator.GetTranslation("vpHome.plan.actual", ApplicationPreferences.Language);
            btnLegendeUpgrade.Text = Translator.GetTranslation("vpHome.plan.upgrade", ApplicationPreferences.Language);
            btnSupporterUpgrade.Text = Translator.GetTranslation("vpHome.plan.upgrade", ApplicationPreferences.Language);

            // Items are added only on the first call; a later call from the language handler would
            // otherwise add a second set and shift the index-to-enum mapping.
            if (cmbLanguage.Items.Count == 0)
            {
                foreach (LanguageEnum language in Enum.GetValues(typeof(LanguageEnum)))
                {
                    cmbLanguage.Items.Add(language.GetText());
                }
            }
        }

        /// <summary>
        /// Hooked to the plan panels and to each label inside them, so every one of those controls
        /// draws its own border.
        /// </summary>
        private void plansPanel_Paint(object sender, PaintEventArgs e)
        {
            Control panel = (Control)sender;
            Color color = ColorUtils.FreePlanColor;

            // The color comes from the control's name: "lblSupporterAds" contains "supporter" and
            // gets the supporter color, and "lblLegendePrice" gets the legendary one. Free
            // controls and the labels in doubleBufferedPanel1 match neither, so they keep the free
            // color. Renaming a control can change its border color.
            if (panel.Name.ToLower().Contains("legende"))
                color = ColorUtils.LegendaryPlanColor;
            else if (panel.Name.ToLower().Contains("supporter"))
                color = ColorUtils.SupporterPlanColor;

            // The border follows the client rectangle, so it traces the edge of the control being
            // painted.
            ControlPaint.DrawBorder(e.Graphics, panel.ClientRectangle, color, ButtonBorderStyle.Solid);
        }

        private void cmbLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            // changed language
            ApplicationPreferences.Language = (LanguageEnum)cmbLanguage.SelectedIndex;
            // Raises the Language change only when the new value differs from the old one.
            Language = ApplicationPreferences.Language;

            // Saves right away, so the choice is kept even if the app closes before anything else
            // is saved.
            ConfigSerializer.SerializePreferences(ApplicationPreferences);

            InitFormLang();

           lblUsername.Focus();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }

        protected void SetPropertyField<T>(string propertyName, ref T field, T newValue)
        {
            // Uses the default equality for T. Setting the same value twice raises the event once:
            // NeedToClose set to true, then true again, notifies only the first time.
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }

        private void tglPlaySound_CheckedChanged(object sender, EventArgs e)
        {
            // changed sound setting
            ApplicationPreferences.EnableSound = ((CheckBox)sender).Checked ? SwitchEnum.On : SwitchEnum.Off;

            ConfigSerializer.SerializePreferences(ApplicationPreferences);
        }

        private void btnLegendeUpgrade_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes. A form shown this way is not disposed
            // when it closes, which is why Dispose follows it.
            FrmUpgradeNotReady frmUpgradeNotReady = new FrmUpgradeNotReady(ApplicationPreferences, BelveLiaCurrentUser, "legendary");
            frmUpgradeNotReady.ShowDialog();
            frmUpgradeNotReady.Dispose();
        }

        private void btnSupporterUpgrade_Click(object sender, EventArgs e)
        {
            // Same as the Legendary button, but passes "supporter" as the plan.
            FrmUpgradeNotReady frmUpgradeNotReady = new FrmUpgradeNotReady(ApplicationPreferences, BelveLiaCurrentUser, "supporter");
            frmUpgradeNotReady.ShowDialog();
            frmUpgradeNotReady.Dispose();
        }

        private void btnLogoutXbox_Click(object sender, EventArgs e)
        {
            // Checks the account type again, even though the constructor hides this button for
            // other types. The ToUpper compare accepts any letter case of "xbox".
            if (BelveLiaCurrentUser.AccountType.ToUpper() == "XBOX")
            {
                FrmXboxLiveLogin frmLogin = new FrmXboxLiveLogin(ApplicationPreferences.Language);
                // When SignOut returns false, nothing is cleared and NeedToClose stays unchanged.
                if (frmLogin.SignOut())
                {
                    // An empty token with zero uses replaces the saved auto-login, so the next
                    // start does not sign in again on its own.
                    AutoLogin al = new AutoLogin
                    {
                        TokenUid = string.Empty,
                        NumberOfUse = 0
                    };

                    ConfigSerializer.SerializeAutoLogin(al);

                    // Parents learn of this through PropertyChanged named "NeedToCloseApp".
                    NeedToClose = true;
                }
            }
        }
    }
}
