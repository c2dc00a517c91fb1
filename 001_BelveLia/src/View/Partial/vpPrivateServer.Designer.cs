namespace BelveLia.View.Partial
{
    partial class vpPrivateServer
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
            this.doubleBufferedPanel2 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.lblReason = new System.Windows.Forms.Label();
            this.doubleBufferedPanel3 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel5 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel4 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.doubleBufferedPanel6 = new BelveLia.Forms.Components.DoubleBufferedPanel();
            this.lblComingSoon = new System.Windows.Forms.Label();
            this.btnCreate = new System.Windows.Forms.Button();
            this.doubleBufferedPanel2.SuspendLayout();
            this.doubleBufferedPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // doubleBufferedPanel2
            // 
            this.doubleBufferedPanel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.doubleBufferedPanel2.BackColor = System.Drawing.Color.FromArgb(180, 0, 0, 0);
            this.doubleBufferedPanel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.doubleBufferedPanel2.Controls.Add(this.btnCreate);
            this.doubleBufferedPanel2.Controls.Add(this.lblReason);
            this.doubleBufferedPanel2.Controls.Add(this.doubleBufferedPanel3);
            this.doubleBufferedPanel2.Controls.Add(this.lblComingSoon);
            this.doubleBufferedPanel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.doubleBufferedPanel2.Location = new System.Drawing.Point(212, 85);
            this.doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            this.doubleBufferedPanel2.Size = new System.Drawing.Size(566, 353);
            this.doubleBufferedPanel2.TabIndex = 6;
            // 
            // lblReason
            // 
            this.lblReason.BackColor = System.Drawing.Color.Transparent;
            this.lblReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblReason.Font = new System.Drawing.Font("Century Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReason.ForeColor = System.Drawing.Color.White;
            this.lblReason.Location = new System.Drawing.Point(0, 79);
            this.lblReason.Name = "lblReason";
            this.lblReason.Padding = new System.Windows.Forms.Padding(20, 40, 20, 20);
            this.lblReason.Size = new System.Drawing.Size(566, 274);
            this.lblReason.TabIndex = 2;
            this.lblReason.Text = "lblReason";
            this.lblReason.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // doubleBufferedPanel3
            // 
            this.doubleBufferedPanel3.BackColor = System.Drawing.Color.Transparent;
            this.doubleBufferedPanel3.Controls.Add(this.doubleBufferedPanel5);
            this.doubleBufferedPanel3.Controls.Add(this.doubleBufferedPanel4);
            this.doubleBufferedPanel3.Controls.Add(this.doubleBufferedPanel6);
            this.doubleBufferedPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.doubleBufferedPanel3.Location = new System.Drawing.Point(0, 75);
            this.doubleBufferedPanel3.Name = "doubleBufferedPanel3";
            this.doubleBufferedPanel3.Size = new System.Drawing.Size(566, 4);
            this.doubleBufferedPanel3.TabIndex = 1;
            // 
            // doubleBufferedPanel5
            // 
            this.doubleBufferedPanel5.BackColor = System.Drawing.Color.FromArgb(180, 0, 0, 0);
            this.doubleBufferedPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.doubleBufferedPanel5.Location = new System.Drawing.Point(40, 0);
            this.doubleBufferedPanel5.Name = "doubleBufferedPanel5";
            this.doubleBufferedPanel5.Size = new System.Drawing.Size(486, 4);
            this.doubleBufferedPanel5.TabIndex = 2;
            // 
            // doubleBufferedPanel4
            // 
            this.doubleBufferedPanel4.Dock = System.Windows.Forms.DockStyle.Right;
            this.doubleBufferedPanel4.Location = new System.Drawing.Point(526, 0);
            this.doubleBufferedPanel4.Name = "doubleBufferedPanel4";
            this.doubleBufferedPanel4.Size = new System.Drawing.Size(40, 4);
            this.doubleBufferedPanel4.TabIndex = 1;
            // 
            // doubleBufferedPanel6
            // 
            this.doubleBufferedPanel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.doubleBufferedPanel6.Location = new System.Drawing.Point(0, 0);
            this.doubleBufferedPanel6.Name = "doubleBufferedPanel6";
            this.doubleBufferedPanel6.Size = new System.Drawing.Size(40, 4);
            this.doubleBufferedPanel6.TabIndex = 0;
            // 
            // lblComingSoon
            // 
            this.lblComingSoon.BackColor = System.Drawing.Color.Transparent;
            this.lblComingSoon.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblComingSoon.Font = new System.Drawing.Font("Century Gothic", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblComingSoon.ForeColor = System.Drawing.Color.White;
            this.lblComingSoon.Location = new System.Drawing.Point(0, 0);
            this.lblComingSoon.Name = "lblComingSoon";
            this.lblComingSoon.Size = new System.Drawing.Size(566, 75);
            this.lblComingSoon.TabIndex = 0;
            this.lblComingSoon.Text = "lblComingSoon";
            this.lblComingSoon.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCreate
            // 
            this.btnCreate.BackColor = System.Drawing.Color.FromArgb(0, 123, 255);
            this.btnCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnCreate.FlatAppearance.BorderSize = 0;
            this.btnCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnCreate.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.btnCreate.ForeColor = System.Drawing.Color.White;
            this.btnCreate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCreate.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCreate.Location = new System.Drawing.Point(140, 300);
            this.btnCreate.Name = "btnCreate";
            this.btnCreate.Size = new System.Drawing.Size(290, 41);
            this.btnCreate.TabIndex = 18;
            this.btnCreate.Text = "btnCreate";
            this.btnCreate.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.btnCreate.UseVisualStyleBackColor = false;
            this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
            // 
            // vpPrivateServer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(62, 65, 72);
            this.BackgroundImage = global::BelveLia.Properties.Resources.ComingSoon;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.doubleBufferedPanel2);
            this.DoubleBuffered = true;
            this.Name = "vpPrivateServer";
            this.Size = new System.Drawing.Size(978, 598);
            this.doubleBufferedPanel2.ResumeLayout(false);
            this.doubleBufferedPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel2;
        private System.Windows.Forms.Label lblReason;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel3;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel5;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel4;
        private BelveLia.Forms.Components.DoubleBufferedPanel doubleBufferedPanel6;
        private System.Windows.Forms.Label lblComingSoon;
        private System.Windows.Forms.Button btnCreate;
    }
}
