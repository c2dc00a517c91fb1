namespace BelveLia.Forms.Components
{
    partial class UserRow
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
            pnlHeader = new DoubleBufferedPanel();
            doubleBufferedPanel4 = new DoubleBufferedPanel();
            pctReady = new System.Windows.Forms.PictureBox();
            doubleBufferedPanel3 = new DoubleBufferedPanel();
            lblActivity = new System.Windows.Forms.Label();
            lblUsername = new System.Windows.Forms.Label();
            doubleBufferedPanel2 = new DoubleBufferedPanel();
            pctAccountIcon = new System.Windows.Forms.PictureBox();
            pnlHeader.SuspendLayout();
            doubleBufferedPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pctReady).BeginInit();
            doubleBufferedPanel3.SuspendLayout();
            doubleBufferedPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pctAccountIcon).BeginInit();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(doubleBufferedPanel4);
            pnlHeader.Controls.Add(doubleBufferedPanel3);
            pnlHeader.Controls.Add(doubleBufferedPanel2);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Margin = new System.Windows.Forms.Padding(3, 6, 3, 3);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(312, 40);
            pnlHeader.TabIndex = 2;
            // 
            // doubleBufferedPanel4
            // 
            doubleBufferedPanel4.Controls.Add(pctReady);
            doubleBufferedPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            doubleBufferedPanel4.Location = new System.Drawing.Point(246, 0);
            doubleBufferedPanel4.Name = "doubleBufferedPanel4";
            doubleBufferedPanel4.Size = new System.Drawing.Size(66, 40);
            doubleBufferedPanel4.TabIndex = 2;
            // 
            // pctReady
            // 
            pctReady.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pctReady.Location = new System.Drawing.Point(3, 10);
            pctReady.Name = "pctReady";
            pctReady.Size = new System.Drawing.Size(60, 23);
            pctReady.TabIndex = 0;
            pctReady.TabStop = false;
            // 
            // doubleBufferedPanel3
            // 
            doubleBufferedPanel3.Controls.Add(lblActivity);
            doubleBufferedPanel3.Controls.Add(lblUsername);
            doubleBufferedPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            doubleBufferedPanel3.Location = new System.Drawing.Point(40, 0);
            doubleBufferedPanel3.Name = "doubleBufferedPanel3";
            doubleBufferedPanel3.Size = new System.Drawing.Size(272, 40);
            doubleBufferedPanel3.TabIndex = 1;
            // 
            // lblActivity
            // 
            lblActivity.AutoEllipsis = true;
            lblActivity.Font = new System.Drawing.Font("Century Gothic", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblActivity.ForeColor = System.Drawing.Color.White;
            lblActivity.Location = new System.Drawing.Point(4, 21);
            lblActivity.Name = "lblActivity";
            lblActivity.Size = new System.Drawing.Size(207, 19);
            lblActivity.TabIndex = 5;
            lblActivity.Text = "lblActivity";
            lblActivity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUsername
            // 
            lblUsername.AutoEllipsis = true;
            lblUsername.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblUsername.ForeColor = System.Drawing.Color.White;
            lblUsername.Location = new System.Drawing.Point(3, 0);
            lblUsername.Name = "lblUsername";
            lblUsername.Size = new System.Drawing.Size(207, 21);
            lblUsername.TabIndex = 4;
            lblUsername.Text = "lblUsername";
            lblUsername.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // doubleBufferedPanel2
            // 
            doubleBufferedPanel2.Controls.Add(pctAccountIcon);
            doubleBufferedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            doubleBufferedPanel2.Location = new System.Drawing.Point(0, 0);
            doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            doubleBufferedPanel2.Size = new System.Drawing.Size(40, 40);
            doubleBufferedPanel2.TabIndex = 0;
            // 
            // pctAccountIcon
            // 
            pctAccountIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pctAccountIcon.Dock = System.Windows.Forms.DockStyle.Fill;
            pctAccountIcon.Location = new System.Drawing.Point(0, 0);
            pctAccountIcon.Name = "pctAccountIcon";
            pctAccountIcon.Size = new System.Drawing.Size(40, 40);
            pctAccountIcon.TabIndex = 0;
            pctAccountIcon.TabStop = false;
            // 
            // UserRow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(pnlHeader);
            Name = "UserRow";
            Size = new System.Drawing.Size(312, 42);
            pnlHeader.ResumeLayout(false);
            doubleBufferedPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pctReady).EndInit();
            doubleBufferedPanel3.ResumeLayout(false);
            doubleBufferedPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pctAccountIcon).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private DoubleBufferedPanel pnlHeader;
        private DoubleBufferedPanel doubleBufferedPanel3;
        private System.Windows.Forms.Label lblUsername;
        private DoubleBufferedPanel doubleBufferedPanel2;
        private System.Windows.Forms.PictureBox pctAccountIcon;
        private System.Windows.Forms.Label lblActivity;
        private DoubleBufferedPanel doubleBufferedPanel4;
        private System.Windows.Forms.PictureBox pctReady;
    }
}
