namespace BelveLia
{
    partial class frmDebug_backup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmDebug));
            this.titleBar = new BelveLia.Forms.Components.TitleBar();
            this.statusBar = new BelveLia.Forms.Components.StatusBar();
            this.lblDebug = new System.Windows.Forms.Label();
            this.dgvUdpProcesses = new System.Windows.Forms.DataGridView();
            this.cmbServerDetectionMethod = new BelveLia.Forms.Components.DarkComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUdpProcesses)).BeginInit();
            this.SuspendLayout();
            // 
            // titleBar
            // 
            this.titleBar.BackColor = System.Drawing.Color.Transparent;
            this.titleBar.Closable = BelveLia.Forms.Components.BoolEnum.True;
            this.titleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleBar.Icon = global::BelveLia.Properties.Resources.belvelia_butimage;
            this.titleBar.Location = new System.Drawing.Point(0, 0);
            this.titleBar.Maximizable = BelveLia.Forms.Components.BoolEnum.False;
            this.titleBar.Minimizable = BelveLia.Forms.Components.BoolEnum.True;
            this.titleBar.Name = "titleBar";
            this.titleBar.Size = new System.Drawing.Size(1233, 40);
            this.titleBar.TabIndex = 9;
            this.titleBar.TabStop = false;
            this.titleBar.Title = "lblTitle";
            // 
            // statusBar
            // 
            this.statusBar.BackColor = System.Drawing.Color.Transparent;
            this.statusBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBar.Location = new System.Drawing.Point(0, 949);
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size(1233, 40);
            this.statusBar.TabIndex = 10;
            // 
            // lblDebug
            // 
            this.lblDebug.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDebug.BackColor = System.Drawing.Color.Transparent;
            this.lblDebug.Font = new System.Drawing.Font("Calibri", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDebug.ForeColor = System.Drawing.Color.White;
            this.lblDebug.Location = new System.Drawing.Point(12, 52);
            this.lblDebug.Name = "lblDebug";
            this.lblDebug.Size = new System.Drawing.Size(1209, 36);
            this.lblDebug.TabIndex = 11;
            this.lblDebug.Text = "lblDebug";
            this.lblDebug.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dgvUdpProcesses
            // 
            this.dgvUdpProcesses.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvUdpProcesses.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUdpProcesses.Location = new System.Drawing.Point(29, 151);
            this.dgvUdpProcesses.Name = "dgvUdpProcesses";
            this.dgvUdpProcesses.Size = new System.Drawing.Size(1178, 808);
            this.dgvUdpProcesses.TabIndex = 12;
            // 
            // cmbServerDetectionMethod
            // 
            this.cmbServerDetectionMethod.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbServerDetectionMethod.FormattingEnabled = true;
            this.cmbServerDetectionMethod.Location = new System.Drawing.Point(344, 103);
            this.cmbServerDetectionMethod.Name = "cmbServerDetectionMethod";
            this.cmbServerDetectionMethod.Size = new System.Drawing.Size(576, 21);
            this.cmbServerDetectionMethod.TabIndex = 13;
            this.cmbServerDetectionMethod.SelectedIndexChanged += new System.EventHandler(this.cmbServerDetectionMethod_SelectedIndexChanged);
            // 
            // frmDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1233, 989);
            this.Controls.Add(this.cmbServerDetectionMethod);
            this.Controls.Add(this.dgvUdpProcesses);
            this.Controls.Add(this.lblDebug);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.titleBar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "frmDebug";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BelveLia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmDebug_FormClosing);
            this.Load += new System.EventHandler(this.frmDebug_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUdpProcesses)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Forms.Components.TitleBar titleBar;
        private Forms.Components.StatusBar statusBar;
        private System.Windows.Forms.Label lblDebug;
        private System.Windows.Forms.DataGridView dgvUdpProcesses;
        private Forms.Components.DarkComboBox cmbServerDetectionMethod;
    }
}
