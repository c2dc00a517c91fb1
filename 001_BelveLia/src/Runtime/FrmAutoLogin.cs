using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Utils;
using BelveLia.Utils;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.Runtime
{
    /// <summary>
    /// Offers to go on as the user of the saved session: their name and avatar, and when the
    /// session's token expires.
    /// </summary>
    public class FrmAutoLogin : FrmDialogBase
    {
        private PictureBox pctAvatar;
        private Label lblUser;
        private Label lblExpire;
        private bool _continue;

        public FrmAutoLogin(AppPreferences prefs, BelveLiaPrivateUser user) : base(prefs)
        {
            titleBar.Title = Translate("FrmAutoLogin.Title");
            lblHeader.Text = Translate("FrmAutoLogin.lblHeader");
            pctAvatar = AddRow(new PictureBox { Name = "pctAvatar", BackgroundImageLayout = ImageLayout.Zoom, BackColor = Color.Transparent }, 80);
            pctAvatar.BackgroundImage = ImageUtils.GetAvatarByAccountType(user);
            lblUser = AddLabel("lblUser", 30);
            lblUser.Font = new Font("Calibri", 14F, FontStyle.Bold);
            lblUser.ForeColor = ColorUtils.GetColorByPlan(user.Plan);
            lblUser.Text = user.DisplayName;
            lblExpire = AddLabel("lblExpire", 24);
            lblExpire.Text = string.Format(Translate("FrmAutoLogin.lblExpire"),
                DateTimeUtils.PhpTimeStampToDateTime(user.LoginToken.ExpiresIn).ToString("yyyy-MM-dd HH:mm"));
            btnContinue.Click += btnContinue_Click;
            EndLayout(Translate("FrmAutoLogin.btnContinue"), Translate("FrmAutoLogin.btnClose"));
        }

        /// <summary>
        /// True when the user confirms; Cancel or closing the window gives false.
        /// </summary>
        public bool ContinueAs()
        {
            _continue = false;
            ShowDialog();
            return _continue;
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            _continue = true;
            Close();
        }
    }
}
