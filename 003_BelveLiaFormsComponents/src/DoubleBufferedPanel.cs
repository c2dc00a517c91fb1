using System.Windows.Forms;

namespace BelveLia.Forms.Components
{
    /// <summary>
    /// Panel painted through an off-screen buffer, so rows that refresh often do not flicker.
    /// </summary>
    public class DoubleBufferedPanel : Panel
    {
        public DoubleBufferedPanel()
        {
            this.DoubleBuffered = true;
        }
    }
}
