using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    /// <summary>
    /// Text cell that draws its column's Image at its left edge; the column pads the text by the
    /// image width so the two sit side by side.
    /// </summary>
    public class BelveLiaTextAndImageCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText,
                cellStyle, advancedBorderStyle, paintParts);

            Image image = (OwningColumn as BelveLiaTextAndImageColumn)?.Image ?? (OwningColumn as BelveLiaImageColumn)?.Image;
            if (image == null) return;

            var state = graphics.Save();
            graphics.SetClip(cellBounds);
            graphics.DrawImageUnscaled(image, cellBounds.Location);
            graphics.Restore(state);
        }
    }
}
