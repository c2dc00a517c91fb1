namespace BelveLia.Forms.Components
{
    partial class TableRowUser
    {
        /// <summary> 
        /// Variable nettoyée par le concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            pnlText = new DoubleBufferedPanel();
            lblPlaystylePreference = new System.Windows.Forms.Label();
            lblUsername = new System.Windows.Forms.Label();
            pnlIcon = new DoubleBufferedPanel();
            pctAccountIcon = new System.Windows.Forms.PictureBox();
            pnlText.SuspendLayout();
            pnlIcon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pctAccountIcon).BeginInit();
            SuspendLayout();
            // 
            // pnlText
            // 
            pnlText.AutoSize = true;
            pnlText.Controls.Add(lblPlaystylePreference);
            pnlText.Controls.Add(lblUsername);
            pnlText.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlText.Location = new System.Drawing.Point(40, 0);
            pnlText.MaximumSize = new System.Drawing.Size(180, 40);
            pnlText.MinimumSize = new System.Drawing.Size(80, 40);
            pnlText.Name = "pnlText";
            pnlText.Size = new System.Drawing.Size(159, 40);
            pnlText.TabIndex = 1;
            // 
            // lblPlaystylePreference
            // 
            lblPlaystylePreference.AutoSize = true;
            lblPlaystylePreference.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblPlaystylePreference.ForeColor = System.Drawing.Color.DarkGray;
            lblPlaystylePreference.Location = new System.Drawing.Point(1, 17);
            lblPlaystylePreference.Name = "lblPlaystylePreference";
            lblPlaystylePreference.Size = new System.Drawing.Size(124, 16);
            lblPlaystylePreference.TabIndex = 1;
            lblPlaystylePreference.Text = "lblPlaystylePreference";
            // 
            // lblUsername
            // 
            lblUsername.AutoSize = true;
            lblUsername.Font = new System.Drawing.Font("Century Gothic", 9.75F);
            lblUsername.ForeColor = System.Drawing.Color.White;
            lblUsername.Location = new System.Drawing.Point(0, 0);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(156, 17);
            lblUsername.TabIndex = 0;
            lblUsername.Text = "lblUsername";
            // 
            // pnlIcon
            // 
            pnlIcon.Controls.Add(pctAccountIcon);
            pnlIcon.Dock = System.Windows.Forms.DockStyle.Left;
            pnlIcon.Location = new System.Drawing.Point(0, 0);
            pnlIcon.Name = "pnlIcon";
            pnlIcon.Size = new System.Drawing.Size(40, 38);
            pnlIcon.TabIndex = 0;
            // 
            // pctAccountIcon
            // 
            pctAccountIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pctAccountIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            pctAccountIcon.Location = new System.Drawing.Point(0, 0);
            pctAccountIcon.Name = "pctAccountIcon";
            pctAccountIcon.Size = new System.Drawing.Size(40, 38);
            pctAccountIcon.TabIndex = 0;
            pctAccountIcon.TabStop = false;
            // 
            // TableRowUser
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.Transparent;
            BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Controls.Add(pnlText);
            Controls.Add(pnlIcon);
            DoubleBuffered = true;
            MaximumSize = new System.Drawing.Size(220, 40);
            MinimumSize = new System.Drawing.Size(120, 40);
            Name = "TableRowUser";
            Size = new System.Drawing.Size(199, 38);
            Paint += TableRowUser_Paint;
            pnlText.ResumeLayout(false);
            pnlText.PerformLayout();
            pnlIcon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pctAccountIcon).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DoubleBufferedPanel pnlIcon;
        private System.Windows.Forms.PictureBox pctAccountIcon;
        private DoubleBufferedPanel pnlText;
        private System.Windows.Forms.Label lblUsername;
        private System.Windows.Forms.Label lblPlaystylePreference;
    }
}
