/*
 * Shows a fixed dialog saying an upgrade to a plan is not ready yet. The constructor stores the
 * preferences, user and plan, colours the header by plan, and then fills every visible text from
 * the translator in the preferences' language. One button closes the dialog and the other opens an
 * invite link in the system's default handler.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using BelveLia.Commun.Translate;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Forms.Components;
using BelveLia.Utils;

namespace BelveLia
{
    public partial class FrmUpgradeNotReady : BorderlessFormBase
    {
        private AppPreferences ApplicationPreferences { get; set; }
        private BelveLiaPrivateUser BelveLiaUser { get; set; }
        private string _plan { get; set; }

        public FrmUpgradeNotReady(AppPreferences pref, BelveLiaPrivateUser user, string plan)
        {
            // The fields below must be set before InitFormLang runs, because it reads both the
            // language and the plan.
            InitializeComponent();

            ApplicationPreferences = pref;
            BelveLiaUser = user;
            _plan = plan;

            // Only the exact lowercase string "legendary" gets the legendary colour; any other
            // plan, null included, falls back to the supporter colour.
            if (plan == "legendary")
                lblHeader.ForeColor = ColorUtils.LegendaryPlanColor;
            else
                lblHeader.ForeColor = ColorUtils.SupporterPlanColor;

            InitFormLang();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                cp.ExStyle |= 0x02000000;  // Turn on WS_EX_COMPOSITED
                return cp;
            }
        }

        private void InitFormLang()
        {
            titleBar.Title = Translator.GetTranslation("FrmUpgradeNotReady.title", ApplicationPreferences.Language);

            // The header key embeds the plan, so plan "legendary" looks up
            // "FrmUpgradeNotReady.lblHeader.legendary", and each plan value reads its own key.
            lblHeader.Text = Translator.GetTranslation($"FrmUpgradeNotReady.lblHeader.{_plan}", ApplicationPreferences.Language);
            lblErrorMessage.Text = Translator.GetTranslation("FrmUpgradeNotReady.lblErrorMessage", ApplicationPreferences.Language);

            btnDiscord.Text = Translator.GetTranslation("FrmUpgradeNotReady.btnDiscord", ApplicationPreferences.Language);
            btnClose.Text = Translator.GetTranslation("FrmUpgradeNotReady.btnClose", ApplicationPreferences.Language);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDiscord_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://chat.example/invite");
        }
    }
}
