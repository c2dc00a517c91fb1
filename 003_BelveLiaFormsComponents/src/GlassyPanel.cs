using System.Drawing;
using System.Windows.Forms;

namespace BelveLia
{
    /// <summary>
    /// Panel that lets its parent show through: the parent is painted first, then BackColor at
    /// Opacity percent (0 clear, 100 solid) over it.
    /// </summary>
    public class GlassyPanel : Panel
    {
        private int _opacity = 100;

        public GlassyPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public int Opacity
        {
            get { return _opacity; }
            set
            {
                _opacity = value < 0 ? 0 : (value > 100 ? 100 : value);
                Invalidate();
            }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            if (Parent != null)
            {
                var state = e.Graphics.Save();
                e.Graphics.TranslateTransform(-Left, -Top);
                var parentArgs = new PaintEventArgs(e.Graphics, Bounds);
                InvokePaintBackground(Parent, parentArgs);
                InvokePaint(Parent, parentArgs);
                e.Graphics.Restore(state);
            }
            using (var brush = new SolidBrush(Color.FromArgb(_opacity * 255 / 100, BackColor.R, BackColor.G, BackColor.B)))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
