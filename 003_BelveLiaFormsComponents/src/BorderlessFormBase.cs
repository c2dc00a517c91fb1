using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    /// <summary>
    /// Form without the native caption and sizing frame: the window is moved, minimised and
    /// closed through its TitleBar. Subclasses extend CreateParams from this one.
    /// </summary>
    public class BorderlessFormBase : Form
    {
        private const int WS_CAPTION = 0x00C00000;
        private const int WS_THICKFRAME = 0x00040000;
        private const int WS_SYSMENU = 0x00080000;

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.Style &= ~(WS_CAPTION | WS_THICKFRAME | WS_SYSMENU);
                return cp;
            }
        }
    }
}
