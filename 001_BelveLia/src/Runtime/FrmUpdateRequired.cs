using BelveLia.Common;
using BelveLia.Forms.Components;
using System.Windows.Forms;

namespace BelveLia.Runtime
{
    /// <summary>
    /// Tells that this client is out of date; the app closes after it.
    /// </summary>
    public class FrmUpdateRequired : FrmDialogBase
    {
        private Label lblUpdateText;

        public FrmUpdateRequired(AppPreferences prefs) : base(prefs)
        {
            titleBar.Title = Translate("FrmUpdateRequired.Title");
            lblHeader.Text = Translate("FrmUpdateRequired.lblUpdate");
            lblUpdateText = AddLabel("lblUpdateText", 90);
            lblUpdateText.Text = Translate("FrmUpdateRequired.lblUpdateText");
            EndLayout(null, Translate("FrmUpdateRequired.btnClose"));
            statusBar.ShowMessage(StatusEnum.Warning, lblHeader.Text);
        }
    }
}
