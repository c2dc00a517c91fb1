/*
 * A DataGridView text column whose cell template is a BelveLiaTextAndImageCell and which holds one
 * image for the whole column. Setting that image widens the left padding of the column's default
 * cell style by the image's width, so cell text starts to the right of it.
 */
namespace BelveLia.Forms.Components
{
    using System.Windows.Forms;
    using System.Drawing;

    public class BelveLiaTextAndImageColumn : DataGridViewTextBoxColumn
    {
        private Image imageValue;
        private Size imageSize;

        public BelveLiaTextAndImageColumn() : base()
        {
            // Set the cell template
            this.CellTemplate = new BelveLiaTextAndImageCell();
        }

        public override object Clone()
        {
            // base.Clone copies the column's ordinary properties but not these private fields, so
            // they are set by hand. The clone then refers to the same Image object.
            BelveLiaTextAndImageColumn c = base.Clone() as BelveLiaTextAndImageColumn;
            c.imageValue = this.imageValue;
            c.imageSize = this.imageSize;
            return c;
        }
        public Image Image
        {
            get
            {
                return imageValue;
            }
            set
            {
                if (this.Image != value)
                {
                    this.imageValue = value;
                    this.imageSize = value.Size;

                    // Add the image width to the left padding of the cell style
                    // so the text will not be drawn over ot the image
                    if (this.InheritedStyle != null)
                    {
                        Padding inheritedPadding = this.InheritedStyle.Padding;
                        // Only the left padding is replaced. For example, a 16-pixel-wide image
                        // with inherited padding (2,3,4,5) gives (16,3,4,5).
                        this.DefaultCellStyle.Padding = new Padding(imageSize.Width,
                            inheritedPadding.Top, inheritedPadding.Right, inheritedPadding.Bottom);
                    }
                }
            }
        }
        private BelveLiaTextAndImageCell TextAndImageCellTemplate
        {
            get
            {
                return this.CellTemplate as BelveLiaTextAndImageCell;
            }
        }

        internal Size ImageSize
        {
            get
            {
                return this.imageSize;
            }
        }

    }
}
