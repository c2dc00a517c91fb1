using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Forms.Components;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace BelveLia
{
    /// <summary>
    /// Gives the user's private lobby a new image: square, at most 512×512.
    /// </summary>
    public class FrmChangeLobbyImage : FrmDialogBase
    {
        private const int MaxImageSize = 512;

        private Label lblImageDetail;
        private Button btnImage;
        private PictureBox pctImage;
        private BelveLiaPrivateUser BelveLiaUser { get; }
        private Image _chosen;
        private Image _changed;

        public FrmChangeLobbyImage(AppPreferences prefs, BelveLiaPrivateUser user) : base(prefs)
        {
            BelveLiaUser = user;
            titleBar.Title = Translate("FrmChangeLobbyImage.title");
            lblHeader.Text = Translate("FrmChangeLobbyImage.lblHeader");
            lblImageDetail = AddLabel("lblImageDetail", 40);
            lblImageDetail.Text = Translate("FrmChangeLobbyImage.lblImageDetail");
            pctImage = AddRow(new PictureBox { Name = "pctImage", BackColor = Color.Transparent, BackgroundImageLayout = ImageLayout.Zoom }, 100);
            btnImage = AddRow(new Button { Name = "btnImage", BackColor = Color.FromArgb(62, 65, 72), FlatStyle = FlatStyle.Flat, ForeColor = Color.White }, 34);
            btnImage.Text = Translate("FrmChangeLobbyImage.btnImage");
            btnImage.Click += btnImage_Click;
            btnContinue.Click += btnContinue_Click;
            EndLayout(Translate("FrmChangeLobbyImage.btnContinue"), Translate("FrmChangeLobbyImage.btnClose"));
        }

        /// <summary>
        /// The lobby's new image, or null when the dialog is cancelled.
        /// </summary>
        public Image GetNewLobbyImage()
        {
            _changed = null;
            ShowDialog();
            return _changed;
        }

        /// <summary>
        /// Takes the image of a file, as Browse does once a file is picked.
        /// </summary>
        public void ChooseImage(string fileName)
        {
            // From a copy of the bytes, so the file stays free and the image keeps its format.
            _chosen = Image.FromStream(new MemoryStream(File.ReadAllBytes(fileName)));
            pctImage.BackgroundImage = _chosen;
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            using (var dialog = new OpenFileDialog { Filter = "Images|*.png;*.jpg;*.jpeg;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    ChooseImage(dialog.FileName);
            }
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            if (_chosen == null)
            {
                ShowStatus(StatusEnum.Error, Translate("FrmChangeLobbyImage.Error.NoImage"));
                return;
            }
            if (_chosen.Width != _chosen.Height)
            {
                ShowStatus(StatusEnum.Error, Translate("FrmChangeLobbyImage.Error.NotSquare"));
                return;
            }
            if (_chosen.Width > MaxImageSize)
            {
                ShowStatus(StatusEnum.Error, Translate("FrmChangeLobbyImage.Error.SizeExceeded"));
                return;
            }
            BaseResponse response = BelveLiaWebApi.ChangePrivateLobbyImage(ApplicationPreferences, new ChangeLobbyImageRequest
            {
                UserUid = BelveLiaUser.UserUid,
                LobbyUid = BelveLiaUser.PrivateLobby.LobbyUid,
                Image = _chosen
            });
            if (response?.IsSuccess == true)
                _changed = _chosen;
            ShowOutcome(response, response?.IsSuccess == true, response?.Message, Translate("FrmChangeLobbyImage.Success"));
        }
    }
}
