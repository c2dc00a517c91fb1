namespace BelveLia.Forms.Components
{
    partial class TitleBar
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
            glassyPanel1 = new GlassyPanel();
            panel3 = new System.Windows.Forms.Panel();
            lblTitle = new System.Windows.Forms.Label();
            panel2 = new System.Windows.Forms.Panel();
            pctbIcon = new System.Windows.Forms.PictureBox();
            panel1 = new System.Windows.Forms.Panel();
            pnlMinimized = new System.Windows.Forms.Panel();
            lblMinimized = new System.Windows.Forms.Label();
            pnlMaximized = new System.Windows.Forms.Panel();
            lblMaximized = new System.Windows.Forms.Label();
            pnlClose = new System.Windows.Forms.Panel();
            lblExit = new System.Windows.Forms.Label();
            glassyPanel1.SuspendLayout();
            panel3.SuspendLayout();
            panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pctbIcon).BeginInit();
            panel1.SuspendLayout();
            pnlMinimized.SuspendLayout();
            pnlMaximized.SuspendLayout();
            pnlClose.SuspendLayout();
            SuspendLayout();
            // 
            // glassyPanel1
            // 
            glassyPanel1.BackColor = System.Drawing.Color.FromArgb(178, 0, 0, 0);
            glassyPanel1.Controls.Add(panel3);
            glassyPanel1.Controls.Add(panel2);
            glassyPanel1.Controls.Add(panel1);
            glassyPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            glassyPanel1.Location = new System.Drawing.Point(0, 0);
            glassyPanel1.Name = "glassyPanel1";
            glassyPanel1.Opacity = 70;
            glassyPanel1.Size = new System.Drawing.Size(834, 40);
            glassyPanel1.TabIndex = 0;
            // 
            // panel3
            // 
            panel3.BackColor = System.Drawing.Color.Transparent;
            panel3.Controls.Add(lblTitle);
            panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            panel3.Location = new System.Drawing.Point(47, 0);
            panel3.Name = "panel3";
            panel3.Size = new System.Drawing.Size(660, 40);
            panel3.TabIndex = 7;
            // 
            // lblTitle
            // 
            lblTitle.BackColor = System.Drawing.Color.Transparent;
            lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            lblTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblTitle.ForeColor = System.Drawing.Color.White;
            lblTitle.Location = new System.Drawing.Point(0, 0);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(660, 40);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "label1";
            lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblTitle.MouseDown += lblTitle_MouseDown;
            lblTitle.MouseMove += lblTitle_MouseMove;
            lblTitle.MouseUp += lblTitle_MouseUp;
            // 
            // panel2
            // 
            panel2.BackColor = System.Drawing.Color.Transparent;
            panel2.Controls.Add(pctbIcon);
            panel2.Dock = System.Windows.Forms.DockStyle.Left;
            panel2.ForeColor = System.Drawing.SystemColors.ControlText;
            panel2.Location = new System.Drawing.Point(0, 0);
            panel2.Name = "panel2";
            panel2.Size = new System.Drawing.Size(47, 40);
            panel2.TabIndex = 6;
            // 
            // pctbIcon
            // 
            pctbIcon.BackColor = System.Drawing.Color.Transparent;
            pctbIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            pctbIcon.Location = new System.Drawing.Point(3, 0);
            pctbIcon.Name = "pctbIcon";
            pctbIcon.Size = new System.Drawing.Size(40, 40);
            pctbIcon.TabIndex = 5;
            pctbIcon.TabStop = false;
            // 
            // panel1
            // 
            panel1.BackColor = System.Drawing.Color.Transparent;
            panel1.Controls.Add(pnlMinimized);
            panel1.Controls.Add(pnlMaximized);
            panel1.Controls.Add(pnlClose);
            panel1.Dock = System.Windows.Forms.DockStyle.Right;
            panel1.Location = new System.Drawing.Point(707, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(127, 40);
            panel1.TabIndex = 4;
            // 
            // pnlMinimized
            // 
            pnlMinimized.Controls.Add(lblMinimized);
            pnlMinimized.Dock = System.Windows.Forms.DockStyle.Right;
            pnlMinimized.Location = new System.Drawing.Point(7, 0);
            pnlMinimized.Name = "pnlMinimized";
            pnlMinimized.Size = new System.Drawing.Size(40, 40);
            pnlMinimized.TabIndex = 6;
            // 
            // lblMinimized
            // 
            lblMinimized.BackColor = System.Drawing.Color.Transparent;
            lblMinimized.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblMinimized.Font = new System.Drawing.Font("Marlett", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            lblMinimized.ForeColor = System.Drawing.Color.White;
            lblMinimized.Location = new System.Drawing.Point(5, 5);
            lblMinimized.Name = "lblMinimized";
            lblMinimized.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            lblMinimized.Size = new System.Drawing.Size(30, 30);
            lblMinimized.TabIndex = 3;
            lblMinimized.Text = "0";
            lblMinimized.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMinimized.Click += lblMinimized_Click;
            lblMinimized.MouseLeave += lblMinimized_MouseLeave;
            lblMinimized.MouseHover += lblMinimized_MouseHover;
            // 
            // pnlMaximized
            // 
            pnlMaximized.Controls.Add(lblMaximized);
            pnlMaximized.Dock = System.Windows.Forms.DockStyle.Right;
            pnlMaximized.Location = new System.Drawing.Point(47, 0);
            pnlMaximized.Name = "pnlMaximized";
            pnlMaximized.Size = new System.Drawing.Size(40, 40);
            pnlMaximized.TabIndex = 5;
            // 
            // lblMaximized
            // 
            lblMaximized.BackColor = System.Drawing.Color.Transparent;
            lblMaximized.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblMaximized.Font = new System.Drawing.Font("Marlett", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            lblMaximized.ForeColor = System.Drawing.Color.White;
            lblMaximized.Location = new System.Drawing.Point(5, 5);
            lblMaximized.Name = "lblMaximized";
            lblMaximized.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            lblMaximized.Size = new System.Drawing.Size(30, 30);
            lblMaximized.TabIndex = 2;
            lblMaximized.Text = "1";
            lblMaximized.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblMaximized.Click += lblMaximized_Click;
            lblMaximized.MouseLeave += lblMaximized_MouseLeave;
            lblMaximized.MouseHover += lblMaximized_MouseHover;
            // 
            // pnlClose
            // 
            pnlClose.Controls.Add(lblExit);
            pnlClose.Dock = System.Windows.Forms.DockStyle.Right;
            pnlClose.Location = new System.Drawing.Point(87, 0);
            pnlClose.Name = "pnlClose";
            pnlClose.Size = new System.Drawing.Size(40, 40);
            pnlClose.TabIndex = 4;
            // 
            // lblExit
            // 
            lblExit.BackColor = System.Drawing.Color.Transparent;
            lblExit.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            lblExit.Font = new System.Drawing.Font("Marlett", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(2)));
            lblExit.ForeColor = System.Drawing.Color.White;
            lblExit.Location = new System.Drawing.Point(5, 5);
            lblExit.Name = "lblExit";
            lblExit.Size = new System.Drawing.Size(30, 30);
            lblExit.TabIndex = 1;
            lblExit.Text = "r";
            lblExit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            lblExit.Click += lblExit_Click;
            lblExit.MouseLeave += lblExit_MouseLeave;
            lblExit.MouseHover += lblExit_MouseHover;
            // 
            // TitleBar
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(glassyPanel1);
            DoubleBuffered = true;
            Name = "TitleBar";
            Size = new System.Drawing.Size(834, 40);
            Load += TitleBar_Load;
            glassyPanel1.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pctbIcon).EndInit();
            panel1.ResumeLayout(false);
            pnlMinimized.ResumeLayout(false);
            pnlMaximized.ResumeLayout(false);
            pnlClose.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        private GlassyPanel glassyPanel1;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblMaximized;
        private System.Windows.Forms.Label lblExit;
        private System.Windows.Forms.Label lblMinimized;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox pctbIcon;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel pnlMinimized;
        private System.Windows.Forms.Panel pnlMaximized;
        private System.Windows.Forms.Panel pnlClose;
    }
}
