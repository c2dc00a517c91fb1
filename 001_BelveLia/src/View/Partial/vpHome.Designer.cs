namespace BelveLia.View.Partial
{
    partial class vpHome
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vpHome));
            this.lblWelcome = new System.Windows.Forms.Label();
            this.lblUsername = new System.Windows.Forms.Label();
            this.lblPublicId = new System.Windows.Forms.Label();
            this.lblAccountType = new System.Windows.Forms.Label();
            this.lblAccountTypeValue = new System.Windows.Forms.Label();
            this.lblAccountCreationDateValue = new System.Windows.Forms.Label();
            this.lblAccountCreationDate = new System.Windows.Forms.Label();
            this.lblPublicIdValue = new System.Windows.Forms.TextBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.lblPlaySound = new System.Windows.Forms.Label();
            this.btnLogoutXbox = new System.Windows.Forms.Button();
            this.pctImageProfile = new System.Windows.Forms.PictureBox();
            this.tglPlaySound = new BelveLia.Forms.Components.ToggleButton();
            this.cmbLanguage = new BelveLia.Forms.Components.DarkComboBox();
            this.pnlSupporter = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.btnSupporterUpgrade = new System.Windows.Forms.Button();
            this.lblSupporterPrice = new System.Windows.Forms.Label();
            this.lblSupporterImage = new System.Windows.Forms.Label();
            this.lblSupporterBorder = new System.Windows.Forms.Label();
            this.lblSupporterLobby = new System.Windows.Forms.Label();
            this.lblSupporterVitesse = new System.Windows.Forms.Label();
            this.lblSupporterAds = new System.Windows.Forms.Label();
            this.lblPlanSupporter = new System.Windows.Forms.Label();
            this.doubleBufferedPanel1 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.lblPrice = new System.Windows.Forms.Label();
            this.lblImage = new System.Windows.Forms.Label();
            this.lblBorder = new System.Windows.Forms.Label();
            this.lblLobby = new System.Windows.Forms.Label();
            this.lblVitesse = new System.Windows.Forms.Label();
            this.lblAds = new System.Windows.Forms.Label();
            this.pnlLegende = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.btnLegendeUpgrade = new System.Windows.Forms.Button();
            this.lblLegendePrice = new System.Windows.Forms.Label();
            this.lblLegendeImage = new System.Windows.Forms.Label();
            this.lblLegendeBorder = new System.Windows.Forms.Label();
            this.lblLegendeLobby = new System.Windows.Forms.Label();
            this.lblLegendeVitesse = new System.Windows.Forms.Label();
            this.lblLegendeAds = new System.Windows.Forms.Label();
            this.lblPlanLegende = new System.Windows.Forms.Label();
            this.pnlFree = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.lblFreePrice = new System.Windows.Forms.Label();
            this.lblFreeImage = new System.Windows.Forms.Label();
            this.lblFreeBorder = new System.Windows.Forms.Label();
            this.lblFreeLobby = new System.Windows.Forms.Label();
            this.lblFreeVitesse = new System.Windows.Forms.Label();
            this.lblFreeAds = new System.Windows.Forms.Label();
            this.lblPlanFree = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pctImageProfile)).BeginInit();
            this.pnlSupporter.SuspendLayout();
            this.doubleBufferedPanel1.SuspendLayout();
            this.pnlLegende.SuspendLayout();
            this.pnlFree.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblWelcome
            // 
            resources.ApplyResources(this.lblWelcome, "lblWelcome");
            this.lblWelcome.ForeColor = System.Drawing.Color.White;
            this.lblWelcome.Name = "lblWelcome";
            // 
            // lblUsername
            // 
            resources.ApplyResources(this.lblUsername, "lblUsername");
            this.lblUsername.ForeColor = System.Drawing.Color.White;
            this.lblUsername.Name = "lblUsername";
            // 
            // lblPublicId
            // 
            resources.ApplyResources(this.lblPublicId, "lblPublicId");
            this.lblPublicId.ForeColor = System.Drawing.Color.White;
            this.lblPublicId.Name = "lblPublicId";
            // 
            // lblAccountType
            // 
            resources.ApplyResources(this.lblAccountType, "lblAccountType");
            this.lblAccountType.ForeColor = System.Drawing.Color.White;
            this.lblAccountType.Name = "lblAccountType";
            // 
            // lblAccountTypeValue
            // 
            resources.ApplyResources(this.lblAccountTypeValue, "lblAccountTypeValue");
            this.lblAccountTypeValue.ForeColor = System.Drawing.Color.White;
            this.lblAccountTypeValue.Name = "lblAccountTypeValue";
            // 
            // lblAccountCreationDateValue
            // 
            resources.ApplyResources(this.lblAccountCreationDateValue, "lblAccountCreationDateValue");
            this.lblAccountCreationDateValue.ForeColor = System.Drawing.Color.White;
            this.lblAccountCreationDateValue.Name = "lblAccountCreationDateValue";
            // 
            // lblAccountCreationDate
            // 
            resources.ApplyResources(this.lblAccountCreationDate, "lblAccountCreationDate");
            this.lblAccountCreationDate.ForeColor = System.Drawing.Color.White;
            this.lblAccountCreationDate.Name = "lblAccountCreationDate";
            // 
            // lblPublicIdValue
            // 
            this.lblPublicIdValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(65)))), ((int)(((byte)(72)))));
            this.lblPublicIdValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPublicIdValue, "lblPublicIdValue");
            this.lblPublicIdValue.ForeColor = System.Drawing.Color.White;
            this.lblPublicIdValue.Name = "lblPublicIdValue";
            this.lblPublicIdValue.ReadOnly = true;
            this.lblPublicIdValue.TabStop = false;
            // 
            // lblLanguage
            // 
            resources.ApplyResources(this.lblLanguage, "lblLanguage");
            this.lblLanguage.ForeColor = System.Drawing.Color.White;
            this.lblLanguage.Name = "lblLanguage";
            // 
            // lblPlaySound
            // 
            resources.ApplyResources(this.lblPlaySound, "lblPlaySound");
            this.lblPlaySound.ForeColor = System.Drawing.Color.White;
            this.lblPlaySound.Name = "lblPlaySound";
            // 
            // btnLogoutXbox
            // 
            this.btnLogoutXbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(16)))), ((int)(((byte)(124)))), ((int)(((byte)(15)))));
            resources.ApplyResources(this.btnLogoutXbox, "btnLogoutXbox");
            this.btnLogoutXbox.FlatAppearance.BorderSize = 0;
            this.btnLogoutXbox.ForeColor = System.Drawing.Color.White;
            this.btnLogoutXbox.Image = global::BelveLia.Properties.Resources.xbox_butimage32;
            this.btnLogoutXbox.Name = "btnLogoutXbox";
            this.btnLogoutXbox.UseVisualStyleBackColor = false;
            this.btnLogoutXbox.Click += new System.EventHandler(this.btnLogoutXbox_Click);
            // 
            // pctImageProfile
            // 
            resources.ApplyResources(this.pctImageProfile, "pctImageProfile");
            this.pctImageProfile.Name = "pctImageProfile";
            this.pctImageProfile.TabStop = false;
            // 
            // tglPlaySound
            // 
            resources.ApplyResources(this.tglPlaySound, "tglPlaySound");
            this.tglPlaySound.Name = "tglPlaySound";
            this.tglPlaySound.OffBackColor = System.Drawing.Color.Gray;
            this.tglPlaySound.OffToggleColor = System.Drawing.Color.Gainsboro;
            this.tglPlaySound.OnBackColor = System.Drawing.Color.MediumSlateBlue;
            this.tglPlaySound.OnToggleColor = System.Drawing.Color.WhiteSmoke;
            this.tglPlaySound.UseVisualStyleBackColor = true;
            this.tglPlaySound.CheckedChanged += new System.EventHandler(this.tglPlaySound_CheckedChanged);
            // 
            // cmbLanguage
            // 
            this.cmbLanguage.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(65)))), ((int)(((byte)(72)))));
            resources.ApplyResources(this.cmbLanguage, "cmbLanguage");
            this.cmbLanguage.ForeColor = System.Drawing.Color.White;
            this.cmbLanguage.FormattingEnabled = true;
            this.cmbLanguage.Name = "cmbLanguage";
            this.cmbLanguage.SelectedIndexChanged += new System.EventHandler(this.cmbLanguage_SelectedIndexChanged);
            // 
            // pnlSupporter
            // 
            this.pnlSupporter.Controls.Add(this.btnSupporterUpgrade);
            this.pnlSupporter.Controls.Add(this.lblSupporterPrice);
            this.pnlSupporter.Controls.Add(this.lblSupporterImage);
            this.pnlSupporter.Controls.Add(this.lblSupporterBorder);
            this.pnlSupporter.Controls.Add(this.lblSupporterLobby);
            this.pnlSupporter.Controls.Add(this.lblSupporterVitesse);
            this.pnlSupporter.Controls.Add(this.lblSupporterAds);
            this.pnlSupporter.Controls.Add(this.lblPlanSupporter);
            resources.ApplyResources(this.pnlSupporter, "pnlSupporter");
            this.pnlSupporter.Name = "pnlSupporter";
            this.pnlSupporter.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // btnSupporterUpgrade
            // 
            this.btnSupporterUpgrade.BackColor = System.Drawing.Color.Gold;
            resources.ApplyResources(this.btnSupporterUpgrade, "btnSupporterUpgrade");
            this.btnSupporterUpgrade.FlatAppearance.BorderSize = 0;
            this.btnSupporterUpgrade.ForeColor = System.Drawing.Color.Black;
            this.btnSupporterUpgrade.Name = "btnSupporterUpgrade";
            this.btnSupporterUpgrade.UseVisualStyleBackColor = false;
            this.btnSupporterUpgrade.Click += new System.EventHandler(this.btnSupporterUpgrade_Click);
            // 
            // lblSupporterPrice
            // 
            this.lblSupporterPrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSupporterPrice, "lblSupporterPrice");
            this.lblSupporterPrice.ForeColor = System.Drawing.Color.White;
            this.lblSupporterPrice.Name = "lblSupporterPrice";
            this.lblSupporterPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblSupporterImage
            // 
            this.lblSupporterImage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSupporterImage, "lblSupporterImage");
            this.lblSupporterImage.ForeColor = System.Drawing.Color.White;
            this.lblSupporterImage.Name = "lblSupporterImage";
            this.lblSupporterImage.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblSupporterBorder
            // 
            this.lblSupporterBorder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSupporterBorder, "lblSupporterBorder");
            this.lblSupporterBorder.ForeColor = System.Drawing.Color.White;
            this.lblSupporterBorder.Name = "lblSupporterBorder";
            this.lblSupporterBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblSupporterLobby
            // 
            this.lblSupporterLobby.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSupporterLobby, "lblSupporterLobby");
            this.lblSupporterLobby.ForeColor = System.Drawing.Color.White;
            this.lblSupporterLobby.Name = "lblSupporterLobby";
            this.lblSupporterLobby.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblSupporterVitesse
            // 
            this.lblSupporterVitesse.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSupporterVitesse, "lblSupporterVitesse");
            this.lblSupporterVitesse.ForeColor = System.Drawing.Color.White;
            this.lblSupporterVitesse.Name = "lblSupporterVitesse";
            this.lblSupporterVitesse.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblSupporterAds
            // 
            this.lblSupporterAds.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblSupporterAds, "lblSupporterAds");
            this.lblSupporterAds.ForeColor = System.Drawing.Color.White;
            this.lblSupporterAds.Name = "lblSupporterAds";
            this.lblSupporterAds.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblPlanSupporter
            // 
            resources.ApplyResources(this.lblPlanSupporter, "lblPlanSupporter");
            this.lblPlanSupporter.ForeColor = System.Drawing.Color.White;
            this.lblPlanSupporter.Name = "lblPlanSupporter";
            this.lblPlanSupporter.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // doubleBufferedPanel1
            // 
            this.doubleBufferedPanel1.Controls.Add(this.lblPrice);
            this.doubleBufferedPanel1.Controls.Add(this.lblImage);
            this.doubleBufferedPanel1.Controls.Add(this.lblBorder);
            this.doubleBufferedPanel1.Controls.Add(this.lblLobby);
            this.doubleBufferedPanel1.Controls.Add(this.lblVitesse);
            this.doubleBufferedPanel1.Controls.Add(this.lblAds);
            resources.ApplyResources(this.doubleBufferedPanel1, "doubleBufferedPanel1");
            this.doubleBufferedPanel1.Name = "doubleBufferedPanel1";
            // 
            // lblPrice
            // 
            this.lblPrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblPrice, "lblPrice");
            this.lblPrice.ForeColor = System.Drawing.Color.White;
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblImage
            // 
            this.lblImage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblImage, "lblImage");
            this.lblImage.ForeColor = System.Drawing.Color.White;
            this.lblImage.Name = "lblImage";
            this.lblImage.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblBorder
            // 
            this.lblBorder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblBorder, "lblBorder");
            this.lblBorder.ForeColor = System.Drawing.Color.White;
            this.lblBorder.Name = "lblBorder";
            this.lblBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblLobby
            // 
            this.lblLobby.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLobby, "lblLobby");
            this.lblLobby.ForeColor = System.Drawing.Color.White;
            this.lblLobby.Name = "lblLobby";
            this.lblLobby.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblVitesse
            // 
            this.lblVitesse.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblVitesse, "lblVitesse");
            this.lblVitesse.ForeColor = System.Drawing.Color.White;
            this.lblVitesse.Name = "lblVitesse";
            this.lblVitesse.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblAds
            // 
            this.lblAds.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblAds, "lblAds");
            this.lblAds.ForeColor = System.Drawing.Color.White;
            this.lblAds.Name = "lblAds";
            this.lblAds.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // pnlLegende
            // 
            this.pnlLegende.Controls.Add(this.btnLegendeUpgrade);
            this.pnlLegende.Controls.Add(this.lblLegendePrice);
            this.pnlLegende.Controls.Add(this.lblLegendeImage);
            this.pnlLegende.Controls.Add(this.lblLegendeBorder);
            this.pnlLegende.Controls.Add(this.lblLegendeLobby);
            this.pnlLegende.Controls.Add(this.lblLegendeVitesse);
            this.pnlLegende.Controls.Add(this.lblLegendeAds);
            this.pnlLegende.Controls.Add(this.lblPlanLegende);
            resources.ApplyResources(this.pnlLegende, "pnlLegende");
            this.pnlLegende.Name = "pnlLegende";
            this.pnlLegende.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // btnLegendeUpgrade
            // 
            this.btnLegendeUpgrade.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(123)))), ((int)(((byte)(255)))));
            resources.ApplyResources(this.btnLegendeUpgrade, "btnLegendeUpgrade");
            this.btnLegendeUpgrade.FlatAppearance.BorderSize = 0;
            this.btnLegendeUpgrade.ForeColor = System.Drawing.Color.White;
            this.btnLegendeUpgrade.Name = "btnLegendeUpgrade";
            this.btnLegendeUpgrade.UseVisualStyleBackColor = false;
            this.btnLegendeUpgrade.Click += new System.EventHandler(this.btnLegendeUpgrade_Click);
            // 
            // lblLegendePrice
            // 
            this.lblLegendePrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLegendePrice, "lblLegendePrice");
            this.lblLegendePrice.ForeColor = System.Drawing.Color.White;
            this.lblLegendePrice.Name = "lblLegendePrice";
            this.lblLegendePrice.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblLegendeImage
            // 
            this.lblLegendeImage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLegendeImage, "lblLegendeImage");
            this.lblLegendeImage.ForeColor = System.Drawing.Color.White;
            this.lblLegendeImage.Name = "lblLegendeImage";
            this.lblLegendeImage.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblLegendeBorder
            // 
            this.lblLegendeBorder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLegendeBorder, "lblLegendeBorder");
            this.lblLegendeBorder.ForeColor = System.Drawing.Color.White;
            this.lblLegendeBorder.Name = "lblLegendeBorder";
            this.lblLegendeBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblLegendeLobby
            // 
            this.lblLegendeLobby.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLegendeLobby, "lblLegendeLobby");
            this.lblLegendeLobby.ForeColor = System.Drawing.Color.White;
            this.lblLegendeLobby.Name = "lblLegendeLobby";
            this.lblLegendeLobby.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblLegendeVitesse
            // 
            this.lblLegendeVitesse.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLegendeVitesse, "lblLegendeVitesse");
            this.lblLegendeVitesse.ForeColor = System.Drawing.Color.White;
            this.lblLegendeVitesse.Name = "lblLegendeVitesse";
            this.lblLegendeVitesse.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblLegendeAds
            // 
            this.lblLegendeAds.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblLegendeAds, "lblLegendeAds");
            this.lblLegendeAds.ForeColor = System.Drawing.Color.White;
            this.lblLegendeAds.Name = "lblLegendeAds";
            this.lblLegendeAds.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblPlanLegende
            // 
            resources.ApplyResources(this.lblPlanLegende, "lblPlanLegende");
            this.lblPlanLegende.ForeColor = System.Drawing.Color.White;
            this.lblPlanLegende.Name = "lblPlanLegende";
            this.lblPlanLegende.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // pnlFree
            // 
            this.pnlFree.Controls.Add(this.lblFreePrice);
            this.pnlFree.Controls.Add(this.lblFreeImage);
            this.pnlFree.Controls.Add(this.lblFreeBorder);
            this.pnlFree.Controls.Add(this.lblFreeLobby);
            this.pnlFree.Controls.Add(this.lblFreeVitesse);
            this.pnlFree.Controls.Add(this.lblFreeAds);
            this.pnlFree.Controls.Add(this.lblPlanFree);
            resources.ApplyResources(this.pnlFree, "pnlFree");
            this.pnlFree.Name = "pnlFree";
            this.pnlFree.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblFreePrice
            // 
            this.lblFreePrice.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFreePrice, "lblFreePrice");
            this.lblFreePrice.ForeColor = System.Drawing.Color.White;
            this.lblFreePrice.Name = "lblFreePrice";
            this.lblFreePrice.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblFreeImage
            // 
            this.lblFreeImage.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFreeImage, "lblFreeImage");
            this.lblFreeImage.ForeColor = System.Drawing.Color.White;
            this.lblFreeImage.Name = "lblFreeImage";
            this.lblFreeImage.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblFreeBorder
            // 
            this.lblFreeBorder.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFreeBorder, "lblFreeBorder");
            this.lblFreeBorder.ForeColor = System.Drawing.Color.White;
            this.lblFreeBorder.Name = "lblFreeBorder";
            this.lblFreeBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblFreeLobby
            // 
            this.lblFreeLobby.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFreeLobby, "lblFreeLobby");
            this.lblFreeLobby.ForeColor = System.Drawing.Color.White;
            this.lblFreeLobby.Name = "lblFreeLobby";
            this.lblFreeLobby.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblFreeVitesse
            // 
            this.lblFreeVitesse.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFreeVitesse, "lblFreeVitesse");
            this.lblFreeVitesse.ForeColor = System.Drawing.Color.White;
            this.lblFreeVitesse.Name = "lblFreeVitesse";
            this.lblFreeVitesse.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblFreeAds
            // 
            this.lblFreeAds.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.lblFreeAds, "lblFreeAds");
            this.lblFreeAds.ForeColor = System.Drawing.Color.White;
            this.lblFreeAds.Name = "lblFreeAds";
            this.lblFreeAds.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // lblPlanFree
            // 
            resources.ApplyResources(this.lblPlanFree, "lblPlanFree");
            this.lblPlanFree.ForeColor = System.Drawing.Color.White;
            this.lblPlanFree.Name = "lblPlanFree";
            this.lblPlanFree.Paint += new System.Windows.Forms.PaintEventHandler(this.plansPanel_Paint);
            // 
            // vpHome
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(65)))), ((int)(((byte)(72)))));
            this.Controls.Add(this.btnLogoutXbox);
            this.Controls.Add(this.lblPlaySound);
            this.Controls.Add(this.tglPlaySound);
            this.Controls.Add(this.cmbLanguage);
            this.Controls.Add(this.lblLanguage);
            this.Controls.Add(this.pnlSupporter);
            this.Controls.Add(this.doubleBufferedPanel1);
            this.Controls.Add(this.pnlLegende);
            this.Controls.Add(this.pnlFree);
            this.Controls.Add(this.lblPublicIdValue);
            this.Controls.Add(this.lblAccountCreationDateValue);
            this.Controls.Add(this.lblAccountCreationDate);
            this.Controls.Add(this.lblAccountTypeValue);
            this.Controls.Add(this.lblAccountType);
            this.Controls.Add(this.lblPublicId);
            this.Controls.Add(this.lblUsername);
            this.Controls.Add(this.lblWelcome);
            this.Controls.Add(this.pctImageProfile);
            this.DoubleBuffered = true;
            this.Name = "vpHome";
            ((System.ComponentModel.ISupportInitialize)(this.pctImageProfile)).EndInit();
            this.pnlSupporter.ResumeLayout(false);
            this.doubleBufferedPanel1.ResumeLayout(false);
            this.pnlLegende.ResumeLayout(false);
            this.pnlFree.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox pctImageProfile;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPublicId;
        private System.Windows.Forms.Label lblAccountType;
        private System.Windows.Forms.Label lblAccountTypeValue;
        private System.Windows.Forms.Label lblAccountCreationDateValue;
        private System.Windows.Forms.Label lblAccountCreationDate;
        private System.Windows.Forms.TextBox lblPublicIdValue;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlFree;
        private System.Windows.Forms.Label lblPlanFree;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlLegende;
        private System.Windows.Forms.Label lblPlanLegende;
        private System.Windows.Forms.Label lblFreeVitesse;
        private System.Windows.Forms.Label lblFreePrice;
        private System.Windows.Forms.Label lblFreeImage;
        private System.Windows.Forms.Label lblFreeBorder;
        private System.Windows.Forms.Label lblFreeLobby;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel1;
        private System.Windows.Forms.Label lblPrice;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.Label lblBorder;
        private System.Windows.Forms.Label lblLobby;
        private System.Windows.Forms.Label lblVitesse;
        private System.Windows.Forms.Label lblLegendePrice;
        private System.Windows.Forms.Label lblLegendeImage;
        private System.Windows.Forms.Label lblLegendeBorder;
        private System.Windows.Forms.Label lblLegendeLobby;
        private System.Windows.Forms.Label lblLegendeVitesse;
        private System.Windows.Forms.Button btnLegendeUpgrade;
        private BelveLia.Forms.Components.DoubleBufferedPanel pnlSupporter;
        private System.Windows.Forms.Button btnSupporterUpgrade;
        private System.Windows.Forms.Label lblSupporterPrice;
        private System.Windows.Forms.Label lblSupporterImage;
        private System.Windows.Forms.Label lblSupporterBorder;
        private System.Windows.Forms.Label lblSupporterLobby;
        private System.Windows.Forms.Label lblSupporterVitesse;
        private System.Windows.Forms.Label lblPlanSupporter;
        private System.Windows.Forms.Label lblLanguage;
        private BelveLia.Forms.Components.DarkComboBox cmbLanguage;
        private BelveLia.Forms.Components.ToggleButton tglPlaySound;
        private System.Windows.Forms.Label lblPlaySound;
        private System.Windows.Forms.Button btnLogoutXbox;
        private System.Windows.Forms.Label lblSupporterAds;
        private System.Windows.Forms.Label lblAds;
        private System.Windows.Forms.Label lblLegendeAds;
        private System.Windows.Forms.Label lblFreeAds;
    }
}
