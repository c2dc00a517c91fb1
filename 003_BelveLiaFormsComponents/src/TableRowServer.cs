using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    public partial class TableRowServer : UserControl
    {
        public TableRowServer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Maps straight to BackColor so the row colour can be set from the Properties panel.
        /// </summary>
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

        /// <summary>
        /// Reads and writes the label text directly.
        /// </summary>
        public string RowText
        {
            get
            {
                return lblTxt.Text;
            }
            set
            {
                lblTxt.Text = value; // Update the text displayed from the Properties panel
            }
        }
    }
}
