namespace BelveLia.Forms.Components
{
    partial class TabButton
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
            lblDetail = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            lblTitle = new System.Windows.Forms.Label();
            btnCloseTab = new System.Windows.Forms.Label();
            panel2.SuspendLayout();
            SuspendLayout();
            // 
            // lblDetail
            // 
            lblDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            lblDetail.ForeColor = System.Drawing.Color.White;
            lblDetail.Location = new System.Drawing.Point(0, 47);
            lblDetail.Name = "lblDetail";
            lblDetail.Size = new System.Drawing.Size(91, 22);
            lblDetail.TabIndex = 4;
            lblDetail.Text = "label2";
            lblDetail.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // panel2
            // 
            panel2.AutoSize = true;
            panel2.Controls.Add(btnCloseTab);
            panel2.Controls.Add(lblTitle);
            panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(91, 69);
            panel2.TabIndex = 5;
            // 
            // lblTitle
            // 
            lblTitle.AutoSize = true;
            lblTitle.Font = new System.Drawing.Font("Century Gothic", 11.25F);
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(3, 10);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(51, 20);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "lblTitle";
            // 
            // btnCloseTab
            // 
            btnCloseTab.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            btnCloseTab.BackColor = System.Drawing.Color.Transparent;
            btnCloseTab.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            btnCloseTab.Font = new System.Drawing.Font("Marlett", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            btnCloseTab.ForeColor = System.Drawing.Color.White;
            btnCloseTab.Location = new System.Drawing.Point(70, 0);
            btnCloseTab.Name = "btnCloseTab";
            btnCloseTab.Size = new System.Drawing.Size(18, 19);
            btnCloseTab.TabIndex = 2;
            btnCloseTab.Text = "r";
            btnCloseTab.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TabButton
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(lblDetail);
            Controls.Add(panel2);
            Name = "TabButton";
            Size = new System.Drawing.Size(91, 69);
            MouseEnter += new System.EventHandler(TabButton_MouseEnter);
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblDetail;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label btnCloseTab;
    }
}
