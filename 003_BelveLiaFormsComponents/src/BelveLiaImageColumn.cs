/*
 * A DataGridView text column that carries one image for its cells and uses
 * BelveLiaTextAndImageCell as its cell template. Setting Image records the image's size and widens
 * the default left padding by that width, so cell text starts to the right of the image space.
 * ImageSize exposes the stored size internally.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BelveLia.Forms.Components
{
    public class BelveLiaImageColumn : DataGridViewTextBoxColumn
    {
        private Image imageValue;
        private Size imageSize;

        public BelveLiaImageColumn()
        {
            this.CellTemplate = new BelveLiaTextAndImageCell();
        }

        public override object Clone()
        {
            // base.Clone copies the column's standard settings but not these subclass fields, so
            // the image and its size are copied by hand.
            BelveLiaImageColumn c = base.Clone() as BelveLiaImageColumn;
            c.imageValue = this.imageValue;
            c.imageSize = this.imageSize;
            return c;
        }

        public Image Image
        {
            get
            {
                return this.imageValue;
            }
            set
            {
                if (this.Image != value)
                {
                    this.imageValue = value;
                    this.imageSize = value.Size;
                    if (this.InheritedStyle != null)
                    {
                        Padding p = this.InheritedStyle.Padding;
                        // Only the left padding is replaced by the image width; the other sides
                        // keep the inherited values, e.g. a 16x16 image with inherited padding
                        // (2,1,2,1) gives (16,1,2,1).
                        this.DefaultCellStyle.Padding = new Padding(imageSize.Width, p.Top, p.Right, p.Bottom);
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
