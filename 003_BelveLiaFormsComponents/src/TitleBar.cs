/*
 * Draws a custom title bar that drives its host form. Dragging the title label moves the form, and
 * the three caption labels close it, maximize or restore it, and minimize it. The Load handler
 * reads Title, Icon and the three BoolEnum flags once, copies them into the label and picture box,
 * and hides any button panel flagged False. mouseDown and lastLocation carry state from MouseDown
 * through MouseMove to MouseUp. Each handler uses ParentForm, so the control must sit on a form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public partial class TitleBar : UserControl
    {
        #region ATTRIBUTS
        /// <summary>
        /// True between MouseDown and MouseUp on the title label; MouseMove moves the form only
        /// while it is set.
        /// </summary>
        private bool mouseDown;
        /// <summary>
        /// Cursor position inside the title label at the press; this grab point stays under the
        /// cursor while dragging.
        /// </summary>
        private Point lastLocation;
        /// <summary>
        /// Taille du formulaire lors de l'inialisation du titlebar
        /// </summary>
        private Size StartWindowsSize = new Size(0, 0);
        #endregion
        #region PROPRIETES
        public string Title
        {
            get;
            set;
        }
        public Image Icon
        {
            get;
            set;
        }
        public BoolEnum Minimizable
        {
            get;
            set;
        }
        public BoolEnum Maximizable
        {
            get;
            set;
        }
        public BoolEnum Closable
        {
            get;
            set;
        }
        #endregion
        #region CONSTRUCTEURS
        public TitleBar()
        {
            InitializeComponent();
            this.DoubleBuffered = true;
        }
        #endregion

        #region OVERRIDE
        /// <summary>
        /// Adds an extended window style bit to the base parameters; it takes effect only when the
        /// window handle is created.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cParms = base.CreateParams;
                cParms.ExStyle |= 0x02000000;
                return cParms;
            }
        }
        #endregion
        #region EVENTS
        private void lblTitle_MouseDown(object sender, MouseEventArgs e)
        {
            mouseDown = true;
            lastLocation = e.Location;
        }

        private void lblTitle_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // e is relative to the label, which moves with the form, so the form shifts by the
                // cursor's offset from the grab point: pressed at (100,10) and now at (110,15),
                // the form moves by (10,5).
                this.ParentForm.Location = new Point(
                    (this.ParentForm.Location.X - lastLocation.X) + e.X, (this.ParentForm.Location.Y - lastLocation.Y) + e.Y);

                // Paints the form at once instead of waiting for queued paint messages during the
                // drag.
                this.ParentForm.Update();
            }
        }

        private void lblTitle_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        private void lblExit_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        /// <summary>
        /// MouseHover fires after the cursor rests on the label, and MouseLeave sets it back to
        /// Transparent; the other two buttons repeat this pair.
        /// </summary>
        private void lblExit_MouseHover(object sender, EventArgs e)
        {
            lblExit.BackColor = Color.Red;
        }

        private void lblExit_MouseLeave(object sender, EventArgs e)
        {
            lblExit.BackColor = Color.Transparent;
        }

        private void lblMaximized_MouseHover(object sender, EventArgs e)
        {
            lblMaximized.BackColor = Color.Red;
        }

        private void lblMaximized_MouseLeave(object sender, EventArgs e)
        {
            lblMaximized.BackColor = Color.Transparent;
        }

        private void lblMinimized_MouseHover(object sender, EventArgs e)
        {
            lblMinimized.BackColor = Color.Red;
        }

        private void lblMinimized_MouseLeave(object sender, EventArgs e)
        {
            lblMinimized.BackColor = Color.Transparent;
        }

        private void lblMaximized_Click(object sender, EventArgs e)
        {
            // Any state other than Maximized maximizes the form, and a maximized form returns to
            // Normal.
            if (this.ParentForm.WindowState != FormWindowState.Maximized)
            {
                this.ParentForm.WindowState = FormWindowState.Maximized;
            }
            else
            {
                this.ParentForm.WindowState = FormWindowState.Normal;
            }
            
            this.ParentForm.Refresh();
        }

        private void lblMinimized_Click(object sender, EventArgs e)
        {
            this.ParentForm.WindowState = FormWindowState.Minimized;
            this.ParentForm.Refresh();
        }

        private void TitleBar_Load(object sender, EventArgs e)
        {
            // Title and Icon are copied only here, so assigning them after Load leaves the label
            // and picture unchanged.
            this.StartWindowsSize = this.ParentForm.Size;
            lblTitle.Text = this.Title;
            pctbIcon.BackgroundImage = this.Icon;

            // Only the value False hides a panel; any other BoolEnum value leaves it visible.
            if (this.Minimizable == BoolEnum.False) pnlMinimized.Hide();
            if (this.Maximizable == BoolEnum.False) pnlMaximized.Hide();
            if (this.Closable == BoolEnum.False) pnlClose.Hide();
        }

        /// <summary>
        /// Setting Closable alone after Load changes nothing on screen; this also shows the panel.
        /// </summary>
        public void ShowClosable()
        {
            this.Closable = BoolEnum.True;
            this.pnlClose.Show();
        }

        public void ShowMinimizable()
        {
            this.Minimizable = BoolEnum.True;
            this.pnlMinimized.Show();
        }
        #endregion
    }
}
