/*
 * Lays out a row as a fixed 40-pixel left panel beside a flow panel, to which user controls are
 * appended.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public partial class TableRow : UserControl
    {
        public TableRow()
        {
            InitializeComponent();
        }

        public Color RowColor
        {
            get
            {
                return this.BackColor;
            }
            set
            {
                this.BackColor = value; // Update the color displayed from the Properties panel
            }
        }

        public void AddUser(TableRowUser user, Size size)
        {
            pnlUserList.Controls.Add(user);
        }

        public void SetUserListMaximumSize(Size size)
        {
            // Subtracts the 40-pixel left panel, so a 730-wide row caps the list at 690. A height
            // of 0 leaves the height unlimited.
            pnlUserList.MaximumSize = new Size(size.Width-40, 0);
        }
    }
}
