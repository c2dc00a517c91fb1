namespace BelveLia.Forms.Components
{
    partial class TableRow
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
            pnlHeader = new DoubleBufferedPanel();
            pnlUserList = new System.Windows.Forms.FlowLayoutPanel();
            doubleBufferedPanel2 = new DoubleBufferedPanel();
            pnlHeader.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.AutoSize = true;
            pnlHeader.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlHeader.Controls.Add(pnlUserList);
            pnlHeader.Controls.Add(doubleBufferedPanel2);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.MinimumSize = new System.Drawing.Size(730, 40);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(730, 40);
            pnlHeader.TabIndex = 2;
            // 
            // pnlUserList
            // 
            pnlUserList.AutoSize = true;
            pnlUserList.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            pnlUserList.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlUserList.Location = new System.Drawing.Point(40, 0);
            pnlUserList.MinimumSize = new System.Drawing.Size(690, 40);
            pnlUserList.Name = "pnlUserList";
            pnlUserList.Size = new System.Drawing.Size(690, 40);
            pnlUserList.TabIndex = 1;
            // 
            // doubleBufferedPanel2
            // 
            doubleBufferedPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            doubleBufferedPanel2.Location = new System.Drawing.Point(0, 0);
            doubleBufferedPanel2.Name = "doubleBufferedPanel2";
            doubleBufferedPanel2.Size = new System.Drawing.Size(40, 40);
            doubleBufferedPanel2.TabIndex = 0;
            // 
            // TableRow
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(pnlHeader);
            DoubleBuffered = true;
            MinimumSize = new System.Drawing.Size(730, 40);
            Name = "TableRow";
            Size = new System.Drawing.Size(730, 40);
            pnlHeader.ResumeLayout(false);
            pnlHeader.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private DoubleBufferedPanel pnlHeader;
        private DoubleBufferedPanel doubleBufferedPanel2;
        private System.Windows.Forms.FlowLayoutPanel pnlUserList;
    }
}
