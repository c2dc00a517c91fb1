namespace BelveLia.Forms.Components
{
    partial class TableRowServer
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
            doubleBufferedPanel3 = new DoubleBufferedPanel();
            lblTxt = new System.Windows.Forms.Label();
            pnlHeader.SuspendLayout();
            doubleBufferedPanel3.SuspendLayout();
            SuspendLayout();
            // 
            // pnlHeader
            // 
            pnlHeader.Controls.Add(doubleBufferedPanel3);
            pnlHeader.Dock = System.Windows.Forms.DockStyle.Top;
            pnlHeader.Location = new System.Drawing.Point(0, 0);
            pnlHeader.Name = "pnlHeader";
            pnlHeader.Size = new System.Drawing.Size(906, 40);
            pnlHeader.TabIndex = 2;
            // 
            // doubleBufferedPanel3
            // 
            doubleBufferedPanel3.Controls.Add(lblTxt);
            doubleBufferedPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            doubleBufferedPanel3.Location = new System.Drawing.Point(0, 0);
            doubleBufferedPanel3.Name = "doubleBufferedPanel3";
            doubleBufferedPanel3.Size = new System.Drawing.Size(906, 40);
            doubleBufferedPanel3.TabIndex = 1;
            // 
            // lblTxt
            // 
            lblTxt.AutoEllipsis = true;
            lblTxt.Font = new System.Drawing.Font("Century Gothic", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTxt.ForeColor = System.Drawing.Color.White;
            lblTxt.Location = new System.Drawing.Point(6, 10);
            lblTxt.Name = "lblTxt";
            lblTxt.Size = new System.Drawing.Size(887, 21);
            lblTxt.TabIndex = 4;
            lblTxt.Text = "lblTxt";
            lblTxt.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TableRowServer
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(pnlHeader);
            DoubleBuffered = true;
            Name = "TableRowServer";
            Size = new System.Drawing.Size(906, 40);
            pnlHeader.ResumeLayout(false);
            doubleBufferedPanel3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private DoubleBufferedPanel pnlHeader;
        private DoubleBufferedPanel doubleBufferedPanel3;
        private System.Windows.Forms.Label lblTxt;
    }
}
