/*
 * Asks the user for a new name for their private lobby in a modal dialog and sends it to the web
 * API. GetNewPrivateLobbyName clears StringValue, opens the dialog and returns StringValue once it
 * closes: the name the server confirmed, or an empty string when the dialog closes without a
 * success. The continue handler checks that the trimmed text is non-empty and at least six
 * characters long. It then sends the request up to three times and stops at the first success.
 * After a success it shows a confirmation for two seconds and closes the form.
 */
using BelveLia.Commun.Translate;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Forms.Components;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using StatusBar = BelveLia.Forms.Components.StatusBar;

namespace BelveLia
{
    public class FrmChangePrivateLobbyName : BorderlessFormBase
    {
        private TitleBar titleBar;
        private StatusBar statusBar1;
        private GlassyPanel glassyPanel1;
        private Panel panel1;
        private Panel panel3;
        private PlaceholderTextbox txtStringValue;
        private Button btnContinue;
        private Button btnClose;
        private Label lblHeader;

        private AppPreferences ApplicationPreferences { get; set; }
        private BelveLiaPrivateUser BelveLiaUser { get; set; }
        /// <summary>
        /// Result of the dialog: empty unless a request succeeded, in which case it holds the name
        /// the server returned rather than the typed text.
        /// </summary>
        private string StringValue { get; set; }

        private IContainer components = null;

        public FrmChangePrivateLobbyName(AppPreferences pref, BelveLiaPrivateUser user)
        {
            InitializeComponent();

            ApplicationPreferences = pref;

            BelveLiaUser = user;

            InitFormLang();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }

        }

        private void InitFormLang()
        {
            titleBar.Title = Translator.GetTranslation("FrmChangePrivateLobbyName.title", ApplicationPreferences.Language);
            lblHeader.Text = Translator.GetTranslation("FrmChangePrivateLobbyName.lblHeader", ApplicationPreferences.Language);
            txtStringValue.TextPlaceholder = Translator.GetTranslation("FrmChangePrivateLobbyName.txtStringValue.placeholder", ApplicationPreferences.Language);
            btnContinue.Text = Translator.GetTranslation("FrmChangePrivateLobbyName.btnContinue", ApplicationPreferences.Language);
            btnClose.Text = Translator.GetTranslation("FrmChangePrivateLobbyName.btnClose", ApplicationPreferences.Language);
        }

        public string GetNewPrivateLobbyName()
        {
            // Cleared first so that a reused form does not return the previous call's name.
            StringValue = string.Empty;
            ShowDialog();
            return StringValue;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            StringValue = string.Empty;
            Close();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            statusBar1.Text = string.Empty;

            if (string.IsNullOrEmpty(txtStringValue.Text.Trim()))
            {
                statusBar1.ShowMessage(StatusEnum.Error, Translator.GetTranslation("FrmChangePrivateLobbyName.Error.NameEmpty", ApplicationPreferences.Language));
                statusBar1.Update();
                return;
            }

            // Example: "  abc12  " trims to "abc12", five characters, and is rejected.
            if (txtStringValue.Text.Trim().Length < 6)
            {
                statusBar1.ShowMessage(StatusEnum.Error, Translator.GetTranslation("FrmChangePrivateLobbyName.Error.NameTooShort", ApplicationPreferences.Language));
                statusBar1.Update();
                return;
            }

            // BelveLiaUser.PrivateLobby must be set, since its LobbyUid is read here.
            ChangePrivateLobbyNameRequest request = new ChangePrivateLobbyNameRequest
            {
                UserUid = BelveLiaUser.UserUid,
                LobbyUid = BelveLiaUser.PrivateLobby.LobbyUid,
                NewName = txtStringValue.Text.Trim()
            };

            // Up to three attempts with no delay between them; each failure overwrites the status
            // bar with the server's message or the generic error.
            for (int i = 0; i < 3; i++)
            {
                GetPrivateLobbyUidResponse response = BelveLiaWebApi.ChangePrivateLobbyName(ApplicationPreferences, request);

                if (response != null && response.IsSuccess)
                {
                    StringValue = response.PrivateLobbyName;
                    statusBar1.ShowMessage(StatusEnum.Success, string.Format(Translator.GetTranslation("FrmChangePrivateLobbyName.Success", ApplicationPreferences.Language), response.PrivateLobbyName));
                    // Update forces the repaint now; without it the message would not be drawn
                    // before Sleep blocks the UI thread.
                    statusBar1.Update();

                    Thread.Sleep(2000);
                    break;
                }

                // A failed response that carries a message shows that message; a null response or
                // an empty message falls back to the generic text.
                if (response != null && !response.IsSuccess && !string.IsNullOrEmpty(response.Message))
                {
                    statusBar1.ShowMessage(StatusEnum.Error, response.Message);
                    statusBar1.Update();
                }
                else
                {
                    statusBar1.ShowMessage(StatusEnum.Error, Translator.GetTranslation("WebAPI.UnhandledError", ApplicationPreferences.Language));
                    statusBar1.Update();
                }
            }

            // After three failures StringValue is still empty, so the dialog stays open for
            // another try.
            if (!string.IsNullOrEmpty(StringValue)){
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmChangePrivateLobbyName));
            titleBar = new TitleBar();
            statusBar1 = new StatusBar();
            glassyPanel1 = new GlassyPanel();
            panel1 = new Panel();
            panel3 = new Panel();
            txtStringValue = new PlaceholderTextbox();
            btnContinue = new Button();
            btnClose = new Button();
            lblHeader = new Label();
            glassyPanel1.SuspendLayout();
            panel1.SuspendLayout();
            panel3.SuspendLayout();
            SuspendLayout();
            // 
            // titleBar
            // 
            titleBar.BackColor = Color.Transparent;
            titleBar.Closable = BoolEnum.True;
            titleBar.Dock = DockStyle.Top;
            titleBar.Icon = Properties.Resources.belvelia_butimage;
            titleBar.Location = new Point(0, 0);
            titleBar.Maximizable = BoolEnum.False;
            titleBar.Minimizable = BoolEnum.False;
            titleBar.Name = "titleBar";
            titleBar.Size = new Size(712, 40);
            titleBar.TabIndex = 1;
            titleBar.Title = "lblTitle";
            // 
            // statusBar1
            // 
            statusBar1.BackColor = Color.Transparent;
            statusBar1.Dock = DockStyle.Bottom;
            statusBar1.Location = new Point(0, 382);
            statusBar1.Name = "statusBar1";
            statusBar1.Size = new Size(712, 40);
            statusBar1.TabIndex = 2;
            // 
            // glassyPanel1
            // 
            glassyPanel1.BackColor = Color.FromArgb(((int)((byte)178)), ((int)((byte)0)), ((int)((byte)0)), ((int)((byte)0)));
            glassyPanel1.Controls.Add(panel1);
            glassyPanel1.Controls.Add(btnContinue);
            glassyPanel1.Controls.Add(btnClose);
            glassyPanel1.Controls.Add(lblHeader);
            glassyPanel1.Location = new Point(142, 72);
            glassyPanel1.Name = "glassyPanel1";
            glassyPanel1.Opacity = 70;
            glassyPanel1.Padding = new Padding(10);
            glassyPanel1.Size = new Size(433, 315);
            glassyPanel1.TabIndex = 3;
            // 
            // panel1
            // 
            panel1.BackColor = Color.White;
            panel1.Controls.Add(panel3);
            panel1.Location = new Point(53, 134);
            panel1.Name = "panel1";
            panel1.Size = new Size(327, 46);
            panel1.TabIndex = 13;
            // 
            // panel3
            // 
            panel3.BackColor = Color.White;
            panel3.BorderStyle = BorderStyle.FixedSingle;
            panel3.Controls.Add(txtStringValue);
            panel3.Dock = DockStyle.Fill;
            panel3.Location = new Point(0, 0);
            panel3.Name = "panel3";
            panel3.Size = new Size(327, 46);
            panel3.TabIndex = 1;
            // 
            // txtStringValue
            // 
            txtStringValue.BorderStyle = BorderStyle.None;
            txtStringValue.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            txtStringValue.ForeColor = Color.Gray;
            txtStringValue.Location = new Point(4, 12);
            txtStringValue.Name = "txtStringValue";
            txtStringValue.Size = new Size(316, 19);
            txtStringValue.TabIndex = 1;
            txtStringValue.Text = "txtStringValue.PlaceholderText";
            txtStringValue.TextPlaceholder = "txtStringValue.PlaceholderText";
            // 
            // btnContinue
            // 
            btnContinue.BackColor = Color.FromArgb(((int)((byte)0)), ((int)((byte)123)), ((int)((byte)255)));
            btnContinue.BackgroundImageLayout = ImageLayout.Stretch;
            btnContinue.FlatAppearance.BorderSize = 0;
            btnContinue.FlatStyle = FlatStyle.Flat;
            btnContinue.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnContinue.ForeColor = Color.White;
            btnContinue.ImageAlign = ContentAlignment.MiddleLeft;
            btnContinue.Location = new Point(13, 253);
            btnContinue.Name = "btnContinue";
            btnContinue.Size = new Size(195, 54);
            btnContinue.TabIndex = 9;
            btnContinue.Text = "btnContinue";
            btnContinue.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnContinue.UseVisualStyleBackColor = false;
            btnContinue.Click += btnContinue_Click;
            // 
            // btnClose
            // 
            btnClose.BackColor = Color.FromArgb(((int)((byte)206)), ((int)((byte)50)), ((int)((byte)50)));
            btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            btnClose.FlatAppearance.BorderSize = 0;
            btnClose.FlatStyle = FlatStyle.Flat;
            btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnClose.ForeColor = Color.White;
            btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            btnClose.Location = new Point(228, 253);
            btnClose.Name = "btnClose";
            btnClose.Size = new Size(195, 54);
            btnClose.TabIndex = 8;
            btnClose.Text = "btnClose";
            btnClose.UseVisualStyleBackColor = false;
            btnClose.Click += btnClose_Click;
            // 
            // lblHeader
            // 
            lblHeader.BackColor = Color.Transparent;
            lblHeader.Dock = DockStyle.Top;
            lblHeader.Font = new Font("Calibri", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblHeader.ForeColor = Color.White;
            lblHeader.Location = new Point(10, 10);
            lblHeader.Name = "lblHeader";
            lblHeader.Size = new Size(413, 52);
            lblHeader.TabIndex = 0;
            lblHeader.Text = "lblHeader";
            lblHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmChangePrivateLobbyName
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            BackgroundImage = Properties.Resources.SoT_APL_01_1080p;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(712, 422);
            Controls.Add(glassyPanel1);
            Controls.Add(statusBar1);
            Controls.Add(titleBar);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(0, 0);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmChangePrivateLobbyName";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BelveLia";
            glassyPanel1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
