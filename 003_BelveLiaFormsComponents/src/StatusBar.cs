/*
 * A status strip control built from a GlassyPanel that holds an icon box docked on the left and a
 * message label filling the rest. ShowMessage picks a background colour and icon from the
 * StatusEnum value, then sets the text. ClearMessage blanks the strip again. InvokeShowMessage
 * queues the same work on the control's UI thread, and the Text property reads and writes the
 * label directly.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public class StatusBar : UserControl
    {
        private GlassyPanel pnlStatus;
        private Panel panel1;
        private PictureBox pctbStatusIcon;
        private Label lblStatus;

        /// <summary>
        /// The icon box width that ShowMessage restores on each call, since a Normal message
        /// collapses the box to zero width.
        /// </summary>
        private int _pctBoxOriginalWidth = 40;

        private IContainer components = null;

        public StatusBar()
        {
            InitializeComponent();
            lblStatus.Text = string.Empty;

            //disable flickering
            this.DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Asks Windows to paint this window and all its children together, bottom to top,
                // through one off-screen buffer.
                cp.ExStyle |= 0x02000000;  // WS_EX_COMPOSITED
                return cp;
            }
        }

        public override string Text
        {
            get
            {
                return lblStatus.Text;
            }
            set
            {
                lblStatus.Text = value;
            }
        }

        public void ClearMessage()
        {
            // The icon width is left as it was; the next ShowMessage call resets it.
            pnlStatus.BackColor = Color.Black;
            pctbStatusIcon.BackgroundImage = null;
            lblStatus.Text = string.Empty;
        }

        public void ShowMessage(StatusEnum status, string message)
        {
            // The width is restored first and then zeroed for Normal, so a Normal message after an
            // icon message hides the box, and the next message brings it back. Normal falls to the
            // default branch, which gives a black strip with no icon.
            pctbStatusIcon.Width = _pctBoxOriginalWidth;
            if (status == StatusEnum.Normal) pctbStatusIcon.Width = 0;
            switch (status)
            {
                case StatusEnum.Success:
                    pnlStatus.BackColor = Color.Black;
                    pctbStatusIcon.BackgroundImage = Properties.Resources.success_icon;
                    break;
                case StatusEnum.Information:
                    pnlStatus.BackColor = Color.Blue;
                    pctbStatusIcon.BackgroundImage = Properties.Resources.info_icon;
                    break;
                case StatusEnum.Warning:
                    pnlStatus.BackColor = Color.Orange;
                    pctbStatusIcon.BackgroundImage = Properties.Resources.warning_icon;
                    break;
                case StatusEnum.Error:
                    pnlStatus.BackColor = Color.Red;
                    pctbStatusIcon.BackgroundImage = Properties.Resources.error_icon;
                    break;
                default:
                    pnlStatus.BackColor = Color.Black;
                    pctbStatusIcon.BackgroundImage = null;
                    break;
            } 
            lblStatus.Text = message;
        }

        public void InvokeShowMessage(StatusEnum status, string message)
        {
            // BeginInvoke returns at once and runs ShowMessage later on the thread that owns the
            // control's handle, so the handle must already exist.
            this.BeginInvoke((Action)(() =>
            {
                ShowMessage(status, message);
            }));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlStatus = new GlassyPanel();
            this.panel1 = new Panel();
            this.lblStatus = new Label();
            this.pctbStatusIcon = new PictureBox();
            this.pnlStatus.SuspendLayout();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.pctbStatusIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColor = Color.FromArgb(178, 0, 0, 0);
            this.pnlStatus.Controls.Add(this.panel1);
            this.pnlStatus.Controls.Add(this.pctbStatusIcon);
            this.pnlStatus.Dock = DockStyle.Fill;
            this.pnlStatus.Location = new Point(0, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Opacity = 70;
            this.pnlStatus.Size = new Size(1000, 40);
            this.pnlStatus.TabIndex = 4;
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Transparent;
            this.panel1.Controls.Add(this.lblStatus);
            this.panel1.Dock = DockStyle.Fill;
            this.panel1.Location = new Point(40, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(960, 40);
            this.panel1.TabIndex = 2;
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = Color.Transparent;
            this.lblStatus.Dock = DockStyle.Fill;
            this.lblStatus.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.ForeColor = Color.White;
            this.lblStatus.Location = new Point(0, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Padding = new Padding(3, 0, 0, 0);
            this.lblStatus.Size = new Size(960, 40);
            this.lblStatus.TabIndex = 1;
            this.lblStatus.Text = "lblStatus";
            this.lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // pctbStatusIcon
            // 
            this.pctbStatusIcon.BackColor = Color.Transparent;
            this.pctbStatusIcon.BackgroundImageLayout = ImageLayout.Stretch;
            this.pctbStatusIcon.Dock = DockStyle.Left;
            this.pctbStatusIcon.Location = new Point(0, 0);
            this.pctbStatusIcon.Name = "pctbStatusIcon";
            this.pctbStatusIcon.Size = new Size(40, 40);
            this.pctbStatusIcon.TabIndex = 1;
            this.pctbStatusIcon.TabStop = false;
            // 
            // StatusBar
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.pnlStatus);
            this.DoubleBuffered = true;
            this.Name = "StatusBar";
            this.Size = new Size(1000, 40);
            this.pnlStatus.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.pctbStatusIcon)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
