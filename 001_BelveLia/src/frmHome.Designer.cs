using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BelveLia.Forms.Components;
using BelveLia.Properties;

namespace BelveLia
{
    partial class frmHome
    {
        /// <summary>
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private PictureBox pictureBox1;
        private TitleBar titleBar;
        private Button btnLoginXbox;
        private Button btnLoginDiscord;
        private Button btnLoginBelveLia;
        private System.Windows.Forms.Label lblRegisterLogIn;
        private System.Windows.Forms.Label lblLogin;
        private System.Windows.Forms.Button btnRegister;
        private System.Windows.Forms.Label lblRegister;
        private BelveLia.Forms.Components.StatusBar statusBar;

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Forms

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmHome));
            pictureBox1 = new PictureBox();
            titleBar = new TitleBar();
            btnLoginXbox = new Button();
            btnLoginDiscord = new Button();
            btnLoginBelveLia = new Button();
            lblRegisterLogIn = new System.Windows.Forms.Label();
            lblLogin = new System.Windows.Forms.Label();
            btnRegister = new Button();
            lblRegister = new System.Windows.Forms.Label();
            statusBar = new BelveLia.Forms.Components.StatusBar();
            ((ISupportInitialize)(pictureBox1)).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.BackColor = Color.Transparent;
            pictureBox1.BackgroundImageLayout = ImageLayout.None;
            pictureBox1.ErrorImage = Resources.logo_v2;
            pictureBox1.Image = Resources.logo_v2;
            pictureBox1.Location = new Point(454, 69);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(496, 478);
            pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // titleBar
            // 
            titleBar.BackColor = Color.Transparent;
            titleBar.Closable = BoolEnum.True;
            titleBar.Dock = DockStyle.Top;
            titleBar.Icon = Resources.belvelia_butimage;
            titleBar.Location = new Point(0, 0);
            titleBar.Maximizable = BoolEnum.False;
            titleBar.Minimizable = BoolEnum.True;
            titleBar.Name = "titleBar";
            titleBar.Size = new Size(962, 40);
            titleBar.TabIndex = 9;
            titleBar.TabStop = false;
            titleBar.Title = "lblTitle";
            // 
            // btnLoginXbox
            // 
            btnLoginXbox.BackColor = Color.FromArgb(16, 124, 15);
            btnLoginXbox.BackgroundImageLayout = ImageLayout.Stretch;
            btnLoginXbox.FlatAppearance.BorderSize = 0;
            btnLoginXbox.FlatStyle = FlatStyle.Flat;
            btnLoginXbox.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnLoginXbox.ForeColor = Color.White;
            btnLoginXbox.Image = Resources.xbox_butimage;
            btnLoginXbox.ImageAlign = ContentAlignment.MiddleLeft;
            btnLoginXbox.Location = new Point(57, 198);
            btnLoginXbox.Name = "btnLoginXbox";
            btnLoginXbox.Size = new Size(331, 54);
            btnLoginXbox.TabIndex = 1;
            btnLoginXbox.Text = "  btnLoginXbox";
            btnLoginXbox.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnLoginXbox.UseVisualStyleBackColor = false;
            btnLoginXbox.Click += btnLoginXbox_Click;
            // 
            // btnLoginDiscord
            // 
            btnLoginDiscord.BackColor = Color.FromArgb(138, 156, 254);
            btnLoginDiscord.BackgroundImageLayout = ImageLayout.Stretch;
            btnLoginDiscord.FlatAppearance.BorderSize = 0;
            btnLoginDiscord.FlatStyle = FlatStyle.Flat;
            btnLoginDiscord.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnLoginDiscord.ForeColor = Color.White;
            btnLoginDiscord.Image = Resources.discord_butimage;
            btnLoginDiscord.ImageAlign = ContentAlignment.MiddleLeft;
            btnLoginDiscord.Location = new Point(57, 267);
            btnLoginDiscord.Name = "btnLoginDiscord";
            btnLoginDiscord.Size = new Size(331, 54);
            btnLoginDiscord.TabIndex = 3;
            btnLoginDiscord.Text = "  btnLoginDiscord";
            btnLoginDiscord.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnLoginDiscord.UseVisualStyleBackColor = false;
            btnLoginDiscord.Click += btnLoginDiscord_Click;
            // 
            // btnLoginBelveLia
            // 
            btnLoginBelveLia.BackColor = Color.FromArgb(206, 50, 50);
            btnLoginBelveLia.BackgroundImageLayout = ImageLayout.Stretch;
            btnLoginBelveLia.FlatAppearance.BorderSize = 0;
            btnLoginBelveLia.FlatStyle = FlatStyle.Flat;
            btnLoginBelveLia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnLoginBelveLia.ForeColor = Color.White;
            btnLoginBelveLia.Image = Resources.belvelia_butimage;
            btnLoginBelveLia.ImageAlign = ContentAlignment.MiddleLeft;
            btnLoginBelveLia.Location = new Point(57, 337);
            btnLoginBelveLia.Name = "btnLoginBelveLia";
            btnLoginBelveLia.Size = new Size(331, 54);
            btnLoginBelveLia.TabIndex = 4;
            btnLoginBelveLia.Text = "  btnLoginBelveLia";
            btnLoginBelveLia.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnLoginBelveLia.UseVisualStyleBackColor = false;
            btnLoginBelveLia.Click += btnLoginBelveLia_Click;
            // 
            // lblRegisterLogIn
            // 
            lblRegisterLogIn.AutoSize = true;
            lblRegisterLogIn.BackColor = Color.Transparent;
            lblRegisterLogIn.Font = new Font("Calibri", 21.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lblRegisterLogIn.ForeColor = Color.White;
            lblRegisterLogIn.Location = new Point(51, 99);
            lblRegisterLogIn.Name = "lblRegisterLogIn";
            lblRegisterLogIn.Size = new Size(210, 36);
            lblRegisterLogIn.TabIndex = 5;
            lblRegisterLogIn.Text = "lblRegisterLogIn";
            // 
            // lblLogin
            // 
            lblLogin.BackColor = Color.Transparent;
            lblLogin.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblLogin.ForeColor = Color.White;
            lblLogin.Location = new Point(58, 135);
            lblLogin.Name = "lblLogin";
            lblLogin.Size = new Size(330, 60);
            lblLogin.TabIndex = 6;
            lblLogin.Text = "lblLogin";
            // 
            // btnRegister
            // 
            btnRegister.BackColor = Color.FromArgb(206, 50, 50);
            btnRegister.BackgroundImageLayout = ImageLayout.Stretch;
            btnRegister.FlatAppearance.BorderSize = 0;
            btnRegister.FlatStyle = FlatStyle.Flat;
            btnRegister.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, 0);
            btnRegister.ForeColor = Color.White;
            btnRegister.Image = Resources.belvelia_butimage;
            btnRegister.ImageAlign = ContentAlignment.MiddleLeft;
            btnRegister.Location = new Point(57, 448);
            btnRegister.Name = "btnRegister";
            btnRegister.Size = new Size(331, 54);
            btnRegister.TabIndex = 7;
            btnRegister.Text = "  btnRegister";
            btnRegister.TextImageRelation = TextImageRelation.ImageBeforeText;
            btnRegister.UseVisualStyleBackColor = false;
            btnRegister.Click += btnRegister_Click;
            // 
            // lblRegister
            // 
            lblRegister.BackColor = Color.Transparent;
            lblRegister.Font = new Font("Calibri", 11.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblRegister.ForeColor = Color.White;
            lblRegister.Location = new Point(58, 419);
            lblRegister.Name = "lblRegister";
            lblRegister.Size = new Size(330, 26);
            lblRegister.TabIndex = 8;
            lblRegister.Text = "lblRegister";
            // 
            // statusBar
            // 
            statusBar.BackColor = Color.Transparent;
            statusBar.Dock = DockStyle.Bottom;
            statusBar.Location = new Point(0, 513);
            statusBar.Name = "statusBar";
            statusBar.Size = new Size(962, 40);
            statusBar.TabIndex = 10;
            // 
            // frmHome
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackgroundImage = Resources.background1;
            BackgroundImageLayout = ImageLayout.Stretch;
            ClientSize = new Size(962, 553);
            Controls.Add(statusBar);
            Controls.Add(titleBar);
            Controls.Add(lblRegister);
            Controls.Add(btnRegister);
            Controls.Add(lblLogin);
            Controls.Add(lblRegisterLogIn);
            Controls.Add(btnLoginBelveLia);
            Controls.Add(btnLoginDiscord);
            Controls.Add(btnLoginXbox);
            Controls.Add(pictureBox1);
            DoubleBuffered = true;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = (Icon)resources.GetObject("$this.Icon");
            Location = new Point(0, 0);
            Name = "frmHome";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "BelveLia";
            ((ISupportInitialize)(pictureBox1)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
