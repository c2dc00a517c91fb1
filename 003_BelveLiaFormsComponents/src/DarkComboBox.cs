using System.Drawing;
using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    /// <summary>
    /// Drop-down list drawn in the dark theme: dark items with light text, the selected one
    /// highlighted.
    /// </summary>
    public class DarkComboBox : ComboBox
    {
        private static readonly Color ItemBackColor = Color.FromArgb(30, 34, 42);
        private static readonly Color SelectedBackColor = Color.FromArgb(0, 123, 255);

        public DarkComboBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            DropDownStyle = ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
            BackColor = ItemBackColor;
            ForeColor = Color.White;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
            using (SolidBrush back = new SolidBrush(selected ? SelectedBackColor : ItemBackColor))
                e.Graphics.FillRectangle(back, e.Bounds);
            if (e.Index >= 0)
            {
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font ?? Font, e.Bounds,
                    ForeColor, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            }
            base.OnDrawItem(e);
        }
    }
}
