using System.Drawing;
using System.Windows.Forms;
using BelveLia.Forms.Components;

namespace BelveLia
{
    partial class FrmUpgradeNotReady
    {
        private System.ComponentModel.IContainer components = null;

        private TitleBar titleBar;
        private DoubleBufferedPanel pnlBoutons;
        private Button btnDiscord;
        private Button btnClose;
        private GlassyPanel glassyPanel1;
        private DoubleBufferedPanel pnlText;
        private Label lblErrorMessage;
        private DoubleBufferedPanel pnlHeader;
        private Label lblHeader;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlText (Fill) is added to glassyPanel1 before the header and button panels, so it fills
        /// only the space they leave.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpgradeNotReady));
            this.titleBar = new TitleBar();
            this.pnlBoutons = new DoubleBufferedPanel();
            this.btnDiscord = new Button();
            this.btnClose = new Button();
            this.glassyPanel1 = new GlassyPanel();
            this.pnlText = new DoubleBufferedPanel();
            this.lblErrorMessage = new Label();
            this.pnlHeader = new DoubleBufferedPanel();
            this.lblHeader = new Label();
            this.pnlBoutons.SuspendLayout();
            this.glassyPanel1.SuspendLayout();
            this.pnlText.SuspendLayout();
            this.pnlHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // titleBar
            // 
            this.titleBar.BackColor = Color.Transparent;
            this.titleBar.Closable = BoolEnum.True;
            this.titleBar.Dock = DockStyle.Top;
            this.titleBar.Icon = global::BelveLia.Properties.Resources.belvelia_butimage;
            this.titleBar.Location = new Point(0, 0);
            this.titleBar.Maximizable = BoolEnum.False;
            this.titleBar.Minimizable = BoolEnum.False;
            this.titleBar.Name = "titleBar";
            this.titleBar.Size = new Size(712, 40);
            this.titleBar.TabIndex = 1;
            this.titleBar.Title = "lblTitle";
            // 
            // pnlBoutons
            // 
            this.pnlBoutons.BackColor = Color.Transparent;
            this.pnlBoutons.Controls.Add(this.btnDiscord);
            this.pnlBoutons.Controls.Add(this.btnClose);
            this.pnlBoutons.Dock = DockStyle.Bottom;
            this.pnlBoutons.Location = new Point(0, 280);
            this.pnlBoutons.Name = "pnlBoutons";
            this.pnlBoutons.Padding = new Padding(10);
            this.pnlBoutons.Size = new Size(646, 73);
            this.pnlBoutons.TabIndex = 10;
            // 
            // btnDiscord
            // 
            this.btnDiscord.BackColor = Color.FromArgb(0, 123, 255);
            this.btnDiscord.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnDiscord.FlatAppearance.BorderSize = 0;
            this.btnDiscord.FlatStyle = FlatStyle.Flat;
            this.btnDiscord.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold);
            this.btnDiscord.ForeColor = Color.White;
            this.btnDiscord.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnDiscord.ImeMode = ImeMode.NoControl;
            this.btnDiscord.Location = new Point(13, 13);
            this.btnDiscord.Name = "btnDiscord";
            this.btnDiscord.Size = new Size(290, 41);
            this.btnDiscord.TabIndex = 22;
            this.btnDiscord.Text = "btnDiscord";
            this.btnDiscord.TextImageRelation = TextImageRelation.TextBeforeImage;
            this.btnDiscord.UseVisualStyleBackColor = false;
            this.btnDiscord.Click += new System.EventHandler(this.btnDiscord_Click);
            // 
            // btnClose
            // 
            this.btnClose.BackColor = Color.FromArgb(206, 50, 50);
            this.btnClose.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.FlatStyle = FlatStyle.Flat;
            this.btnClose.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.ForeColor = Color.White;
            this.btnClose.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnClose.Location = new Point(343, 13);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new Size(290, 41);
            this.btnClose.TabIndex = 8;
            this.btnClose.Text = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // glassyPanel1
            // 
            this.glassyPanel1.BackColor = Color.FromArgb(178, 0, 0, 0);
            this.glassyPanel1.Controls.Add(this.pnlText);
            this.glassyPanel1.Controls.Add(this.pnlHeader);
            this.glassyPanel1.Controls.Add(this.pnlBoutons);
            this.glassyPanel1.Location = new Point(36, 77);
            this.glassyPanel1.Name = "glassyPanel1";
            this.glassyPanel1.Opacity = 70;
            this.glassyPanel1.Size = new Size(646, 353);
            this.glassyPanel1.TabIndex = 0;
            // 
            // pnlText
            // 
            this.pnlText.BackColor = Color.Transparent;
            this.pnlText.Controls.Add(this.lblErrorMessage);
            this.pnlText.Dock = DockStyle.Fill;
            this.pnlText.Location = new Point(0, 53);
            this.pnlText.Name = "pnlText";
            this.pnlText.Padding = new Padding(10);
            this.pnlText.Size = new Size(646, 227);
            this.pnlText.TabIndex = 12;
            // 
            // lblErrorMessage
            // 
            this.lblErrorMessage.BackColor = Color.Transparent;
            this.lblErrorMessage.Dock = DockStyle.Fill;
            this.lblErrorMessage.Font = new Font("Calibri", 14.25F, FontStyle.Bold);
            this.lblErrorMessage.ForeColor = Color.White;
            this.lblErrorMessage.Location = new Point(10, 10);
            this.lblErrorMessage.Name = "lblErrorMessage";
            this.lblErrorMessage.Size = new Size(626, 207);
            this.lblErrorMessage.TabIndex = 13;
            this.lblErrorMessage.Text = "lblErrorMessage";
            this.lblErrorMessage.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // pnlHeader
            // 
            this.pnlHeader.BackColor = Color.Transparent;
            this.pnlHeader.Controls.Add(this.lblHeader);
            this.pnlHeader.Dock = DockStyle.Top;
            this.pnlHeader.Location = new Point(0, 0);
            this.pnlHeader.Name = "pnlHeader";
            this.pnlHeader.Size = new Size(646, 53);
            this.pnlHeader.TabIndex = 11;
            // 
            // lblHeader
            // 
            this.lblHeader.BackColor = Color.Transparent;
            this.lblHeader.Dock = DockStyle.Fill;
            this.lblHeader.Font = new Font("Calibri", 14.25F, FontStyle.Bold);
            this.lblHeader.ForeColor = Color.White;
            this.lblHeader.Location = new Point(0, 0);
            this.lblHeader.Name = "lblHeader";
            this.lblHeader.Padding = new Padding(10);
            this.lblHeader.Size = new Size(646, 53);
            this.lblHeader.TabIndex = 13;
            this.lblHeader.Text = "lblHeader";
            this.lblHeader.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // FrmUpgradeNotReady
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackgroundImage = global::BelveLia.Properties.Resources.Sailors_Grave;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(712, 422);
            this.Controls.Add(this.titleBar);
            this.Controls.Add(this.glassyPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmUpgradeNotReady";
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "BelveLia";
            this.pnlBoutons.ResumeLayout(false);
            this.glassyPanel1.ResumeLayout(false);
            this.pnlText.ResumeLayout(false);
            this.pnlHeader.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
