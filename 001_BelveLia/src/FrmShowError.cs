using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Forms.Components;
using System.Windows.Forms;

namespace BelveLia
{
    /// <summary>
    /// Shows an error: a header, the service's message and a close button.
    /// </summary>
    public class FrmShowError : FrmDialogBase
    {
        private Label lblMessage;

        public FrmShowError(AppPreferences prefs, BelveLiaPrivateUser user, string header, string message) : base(prefs)
        {
            titleBar.Title = header;
            lblHeader.Text = header;
            lblMessage = AddLabel("lblMessage", 80);
            lblMessage.Text = message;
            EndLayout(null, Translate("FrmUpdateRequired.btnClose"));
            statusBar.ShowMessage(StatusEnum.Error, header);
        }
    }
}
