// Stand-in of the ad service's controls (AdsJumboWinForm): no ads can be had here, so each control
// shows a blank advertisement area.
using System.Drawing;
using System.Windows.Forms;

namespace AdsJumboWinForm
{
    public class BannerAds : UserControl
    {
        public int WidthAd { get => Width; set => Width = value; }
        public int HeightAd { get => Height; set => Height = value; }
        public string ApplicationId { get; set; }

        public BannerAds()
        {
            BackColor = Color.Gainsboro;
            Controls.Add(new Label { Text = "Advertisement", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }
    }

    public class InterstitialAd : UserControl
    {
        public string ApplicationId { get; set; }

        public InterstitialAd()
        {
            BackColor = Color.Gainsboro;
            Controls.Add(new Label { Name = "lblLoading", Text = "Advertisement", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
        }

        public void ShowInterstitialAd(string applicationId)
        {
            ApplicationId = applicationId;
            Show();
        }
    }
}
