using AdsJumboWinForm;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.Common.Enums;
using BelveLia.Forms.Components;
using BelveLia.Threading;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace BelveLia.Tests
{
    [Collection("service")]
    public class AdsTests : WorkingFolder
    {
        private readonly ServiceFixture _service;

        public AdsTests(ServiceFixture service)
        {
            _service = service;
        }

        /// <summary>
        /// Sets the plan both on the service and on the returned user, so the window and the
        /// service agree on what the user may see.
        /// </summary>
        private BelveLiaPrivateUser User(BelveLiaPlanEnum plan)
        {
            var user = _service.NewUser("Viewer");
            _service.Server.SetPlan(user.UserUid, plan);
            user.Plan = plan;
            return user;
        }

        [Fact]
        public void AFreeUserSeesTheBannerAndTheFullWindowAdClosableAfterItsCountdown()
        {
            var window = new FrmBelveLia(new AppPreferences { UseHttps = true }, User(BelveLiaPlanEnum.Free), new PersistentPrivateLobbies());
            BannerAds banner = null;
            // Both flags start at the failing value, so if the ad window never opens, both
            // assertions fail.
            bool closableAtOnce = true, closableAfter = false;
            var seen = Ui.Drive(() => window.ShowDialog(),
                (typeof(FrmBelveLia), form => { }),
                (typeof(FrmAds), form =>
                {
                    banner = Ui.Find<Control>(window, "pnlAds").Controls.OfType<BannerAds>().FirstOrDefault();
                    // Read before any waiting: the close button must still be hidden when the ad
                    // first shows.
                    closableAtOnce = Ui.Find<Control>(form, "pnlClose").Visible;
                    // The countdown must end within WaitFor's limit of 15, after which both
                    // buttons are shown.
                    closableAfter = Ui.WaitFor(() => Ui.Find<Control>(form, "pnlClose").Visible && Ui.Find<Control>(form, "pnlMinimized").Visible, 15);
                    form.Close();
                    window.Close();
                }));
            Assert.Equal(new[] { "FrmBelveLia", "FrmAds" }, seen);
            // A free user's banner is 160 by 600, the same size as the panel in
            // TheBannerIsAddedThenRenewed.
            Assert.Equal(160, banner.WidthAd);
            Assert.Equal(600, banner.HeightAd);
            Assert.False(closableAtOnce);
            Assert.True(closableAfter);
        }

        [Fact]
        public void ThePaidPlansSeeNoAd()
        {
            var window = new FrmBelveLia(new AppPreferences { UseHttps = true }, User(BelveLiaPlanEnum.Legendary), new PersistentPrivateLobbies());
            bool banner = true;
            var seen = Ui.Drive(() => window.ShowDialog(), (typeof(FrmBelveLia), form =>
            {
                // The condition never holds, so this waits the full 4 to give a wrongly shown ad
                // time to appear.
                Ui.WaitFor(() => false, 4);
                var ads = Ui.Find<Control>(window, "pnlAds");
                banner = ads.Visible || ads.Controls.Count > 0;
                window.Close();
            }));
            Assert.Equal(new[] { "FrmBelveLia" }, seen);
            Assert.False(banner);
        }

        [Fact]
        public void TheBannerIsAddedThenRenewed()
        {
            var host = new Form();
            var panel = new DoubleBufferedPanel { Width = 160, Height = 600 };
            host.Controls.Add(panel);
            host.Show();
            var thread = new BannerAdThread(ref panel);
            // A refresh every pass, a pass every second, instead of every minute.
            typeof(BannerAdThread).GetField("SleepTimerSeconds", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thread, 1);
            typeof(BannerAdThread).GetField("MinutesToRefreshAds", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(thread, 0);
            thread.StartThread();
            Assert.True(Ui.WaitFor(() => panel.Controls.OfType<BannerAds>().Any(), 5));
            var first = panel.Controls.OfType<BannerAds>().Single();
            // Renewal means the first banner is disposed and a new one has taken its place.
            Assert.True(Ui.WaitFor(() => first.IsDisposed && panel.Controls.OfType<BannerAds>().Any(), 5));
            thread.StopThread();
            host.Close();
        }
    }
}
