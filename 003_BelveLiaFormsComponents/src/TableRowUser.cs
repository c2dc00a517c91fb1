/*
 * Wraps a bordered row that shows an account icon, a username and a second text line, and exposes
 * each as a property that reads and writes the child controls directly. Only TextColor keeps its
 * own backing field, and the Paint handler reads it to draw a solid border in the same colour as
 * the text.
 */
using BelveLia.Common;
using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public partial class TableRowUser : UserControl
    {
        #region PROPRIETES
        public Color RowColor
        {
            get
            {
                return BackColor;
            }
            set
            {
                BackColor = value;
            }
        }
        /// <summary>
        /// Starts as White, the username label's designer colour; the second label keeps its
        /// designer DarkGray until TextColor is assigned.
        /// </summary>
        private Color _color = Color.White;
        public Color TextColor
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                lblUsername.ForeColor = _color;
                lblPlaystylePreference.ForeColor = _color;
            }
        }
        public Image RowImage
        {
            get
            {
                return pctAccountIcon.BackgroundImage;
            }
            set
            {
                pctAccountIcon.BackgroundImage = value;
            }
        }
        public string RowUsername
        {
            get 
            { 
                return lblUsername.Text; 
            }
            set 
            {
                lblUsername.Text = value;
            }
        }
        public string RowPlaystylePreference
        {
            get
            {
                return lblPlaystylePreference.Text;
            }
            set
            {
                lblPlaystylePreference.Text = value;
            }
        }
        #endregion

        #region CONSTRUCTEURS
        public TableRowUser()
        {
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// Runs on each repaint of the control, so a new TextColor shows in the border only once
        /// the control is next painted.
        /// </summary>
        private void TableRowUser_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawBorder(e.Graphics, this.ClientRectangle, this.TextColor, ButtonBorderStyle.Solid);
        }
    }
}
