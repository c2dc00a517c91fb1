namespace BelveLia.View.Partial
{
    partial class vpPrivateServerManage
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vpPrivateServerManage));
            this.lblPrivateLobby = new System.Windows.Forms.Label();
            this.lblLobbyName = new System.Windows.Forms.Label();
            this.lblPrivateHash = new System.Windows.Forms.Label();
            this.lblLobbyCreationDateValue = new System.Windows.Forms.Label();
            this.lblLobbyCreationDate = new System.Windows.Forms.Label();
            this.pctImageProfile = new System.Windows.Forms.PictureBox();
            this.lblPrivateHashValue = new System.Windows.Forms.TextBox();
            this.btnChangeImage = new System.Windows.Forms.Button();
            this.lblImageFeatureReserved = new System.Windows.Forms.Label();
            this.btnChangeLobbyName = new System.Windows.Forms.Button();
            this.lblLegendaryFeatures = new System.Windows.Forms.Label();
            this.btnNewInvitationCode = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pctImageProfile)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPrivateLobby
            // 
            resources.ApplyResources(this.lblPrivateLobby, "lblPrivateLobby");
            this.lblPrivateLobby.ForeColor = System.Drawing.Color.FromArgb(114, 146, 156);
            this.lblPrivateLobby.Name = "lblPrivateLobby";
            // 
            // lblLobbyName
            // 
            resources.ApplyResources(this.lblLobbyName, "lblLobbyName");
            this.lblLobbyName.ForeColor = System.Drawing.Color.White;
            this.lblLobbyName.Name = "lblLobbyName";
            // 
            // lblPrivateHash
            // 
            resources.ApplyResources(this.lblPrivateHash, "lblPrivateHash");
            this.lblPrivateHash.ForeColor = System.Drawing.Color.White;
            this.lblPrivateHash.Name = "lblPrivateHash";
            // 
            // lblLobbyCreationDateValue
            // 
            resources.ApplyResources(this.lblLobbyCreationDateValue, "lblLobbyCreationDateValue");
            this.lblLobbyCreationDateValue.ForeColor = System.Drawing.Color.White;
            this.lblLobbyCreationDateValue.Name = "lblLobbyCreationDateValue";
            // 
            // lblLobbyCreationDate
            // 
            resources.ApplyResources(this.lblLobbyCreationDate, "lblLobbyCreationDate");
            this.lblLobbyCreationDate.ForeColor = System.Drawing.Color.White;
            this.lblLobbyCreationDate.Name = "lblLobbyCreationDate";
            // 
            // pctImageProfile
            // 
            resources.ApplyResources(this.pctImageProfile, "pctImageProfile");
            this.pctImageProfile.Name = "pctImageProfile";
            this.pctImageProfile.TabStop = false;
            // 
            // lblPrivateHashValue
            // 
            this.lblPrivateHashValue.BackColor = System.Drawing.Color.FromArgb(62, 65, 72);
            this.lblPrivateHashValue.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lblPrivateHashValue, "lblPrivateHashValue");
            this.lblPrivateHashValue.ForeColor = System.Drawing.Color.White;
            this.lblPrivateHashValue.Name = "lblPrivateHashValue";
            this.lblPrivateHashValue.ReadOnly = true;
            this.lblPrivateHashValue.TabStop = false;
            // 
            // btnChangeImage
            // 
            this.btnChangeImage.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            resources.ApplyResources(this.btnChangeImage, "btnChangeImage");
            this.btnChangeImage.FlatAppearance.BorderSize = 0;
            this.btnChangeImage.ForeColor = System.Drawing.Color.White;
            this.btnChangeImage.Name = "btnChangeImage";
            this.btnChangeImage.UseVisualStyleBackColor = false;
            this.btnChangeImage.Click += new System.EventHandler(this.btnChangeImage_Click);
            // 
            // lblImageFeatureReserved
            // 
            resources.ApplyResources(this.lblImageFeatureReserved, "lblImageFeatureReserved");
            this.lblImageFeatureReserved.ForeColor = System.Drawing.Color.Red;
            this.lblImageFeatureReserved.Name = "lblImageFeatureReserved";
            // 
            // btnChangeLobbyName
            // 
            this.btnChangeLobbyName.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            resources.ApplyResources(this.btnChangeLobbyName, "btnChangeLobbyName");
            this.btnChangeLobbyName.FlatAppearance.BorderSize = 0;
            this.btnChangeLobbyName.ForeColor = System.Drawing.Color.White;
            this.btnChangeLobbyName.Name = "btnChangeLobbyName";
            this.btnChangeLobbyName.UseVisualStyleBackColor = false;
            this.btnChangeLobbyName.Click += new System.EventHandler(this.btnChangeLobbyName_Click);
            // 
            // lblLegendaryFeatures
            // 
            resources.ApplyResources(this.lblLegendaryFeatures, "lblLegendaryFeatures");
            this.lblLegendaryFeatures.ForeColor = System.Drawing.Color.Red;
            this.lblLegendaryFeatures.Name = "lblLegendaryFeatures";
            // 
            // btnNewInvitationCode
            // 
            this.btnNewInvitationCode.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            resources.ApplyResources(this.btnNewInvitationCode, "btnNewInvitationCode");
            this.btnNewInvitationCode.FlatAppearance.BorderSize = 0;
            this.btnNewInvitationCode.ForeColor = System.Drawing.Color.White;
            this.btnNewInvitationCode.Name = "btnNewInvitationCode";
            this.btnNewInvitationCode.UseVisualStyleBackColor = false;
            this.btnNewInvitationCode.Click += new System.EventHandler(this.btnNewInvitationCode_Click);
            // 
            // vpPrivateServerManage
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(62, 65, 72);
            this.Controls.Add(this.lblLegendaryFeatures);
            this.Controls.Add(this.btnNewInvitationCode);
            this.Controls.Add(this.btnChangeLobbyName);
            this.Controls.Add(this.lblImageFeatureReserved);
            this.Controls.Add(this.btnChangeImage);
            this.Controls.Add(this.lblPrivateHashValue);
            this.Controls.Add(this.lblLobbyCreationDateValue);
            this.Controls.Add(this.lblLobbyCreationDate);
            this.Controls.Add(this.lblPrivateHash);
            this.Controls.Add(this.lblLobbyName);
            this.Controls.Add(this.lblPrivateLobby);
            this.Controls.Add(this.pctImageProfile);
            this.DoubleBuffered = true;
            this.Name = "vpPrivateServerManage";
            ((System.ComponentModel.ISupportInitialize)(this.pctImageProfile)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.PictureBox pctImageProfile;
        private System.Windows.Forms.Label lblPrivateLobby;
        private System.Windows.Forms.Label lblLobbyName;
        private System.Windows.Forms.Label lblPrivateHash;
        private System.Windows.Forms.Label lblLobbyCreationDateValue;
        private System.Windows.Forms.Label lblLobbyCreationDate;
        private System.Windows.Forms.TextBox lblPrivateHashValue;
        private System.Windows.Forms.Button btnChangeImage;
        private System.Windows.Forms.Label lblImageFeatureReserved;
        private System.Windows.Forms.Button btnChangeLobbyName;
        private System.Windows.Forms.Label lblLegendaryFeatures;
        private System.Windows.Forms.Button btnNewInvitationCode;
    }
}
