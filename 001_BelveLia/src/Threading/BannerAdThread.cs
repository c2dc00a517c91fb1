/*
 * Runs a background loop that, every 30 seconds, posts work to the ad panel's UI thread to keep
 * one banner ad in the panel and replace it once it is at least a minute old. The posted delegate
 * is the only code that reads or resets the stopwatch, so all timing and control changes happen on
 * the UI thread. An empty panel gets a new 160x600 ad with its browser's context menu turned off.
 * A filled panel only has navigation blocked on its browser. The loop ends when BaseThread's
 * cancellation source is cancelled.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using AdsJumboWinForm;
using BelveLia.Common;
using BelveLia.Forms.Components;

namespace BelveLia.Threading
{
    public class BannerAdThread : BaseThread
    {
        /// <summary>
        /// Pause between passes. Because age is only checked once per pass, an ad is swapped at the
        /// first pass that finds it a minute old, so roughly every 60 to 90 seconds.
        /// </summary>
        private int SleepTimerSeconds = 30;
        int MinutesToRefreshAds = 1; // Ads will refresh every X minute(s)
        int AdWidth = 160;
        int AdHeight = 600;
        string AdAppId = "YOUR_ADSJUMBO_APP_ID";

        private DoubleBufferedPanel PnlAds { get; set; }
        private Stopwatch ElapsedTimeSinceLastAdsRefresh { get; set; }
        
        public BannerAdThread(ref DoubleBufferedPanel pnlAds)
        {
            PnlAds = pnlAds;
            ElapsedTimeSinceLastAdsRefresh = new Stopwatch();
        }

        protected override void ThreadContinousLoop()
        {
            while (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
            {
                try
                {
                    // BeginInvoke queues the delegate on the panel's UI thread and returns at
                    // once. The catch below therefore only sees errors from posting it, not from
                    // the delegate body.
                    PnlAds.BeginInvoke(new Action(() =>
                    {
                        // Refresh Ad if it's time to refresh it
                        if (ElapsedTimeSinceLastAdsRefresh.Elapsed.TotalMinutes >= MinutesToRefreshAds)
                        {
                            // The stopwatch is stopped here, and it is restarted only when the
                            // replacement ad is added below.
                            ElapsedTimeSinceLastAdsRefresh.Stop();
                            // Let's dispose previous ad
                            var adsControl = PnlAds.Controls.OfType<BannerAds>().FirstOrDefault();
                            if (adsControl != null)
                            {
                                var webControl = adsControl.Controls.OfType<WebBrowser>().FirstOrDefault();
                                webControl?.Refresh(WebBrowserRefreshOption.Completely);
                                webControl?.Dispose();
                                adsControl.Dispose();
                            }

                            // Then clean all controls ad the panel
                            PnlAds.Controls.Clear();
                        }
                        
                        // The count is 0 on the first pass, where the never-started stopwatch
                        // reads zero and the refresh branch is skipped. It is also 0 right after a
                        // refresh has cleared the panel.
                        if (PnlAds.Controls.Count == 0)
                        {
                            // Add new ad only if we have never add it or refreshed it
                            BannerAds ads = new BannerAds();
                            ads.WidthAd = AdWidth;
                            ads.HeightAd = AdHeight;
                            ads.ApplicationId = AdAppId;
                            PnlAds.Controls.Add(ads);
                            
                            // This trick disable the contextmenu stuff on the WebBrowser
                            // That's why we don't have the Right Click menu
                            var webView = PnlAds.Controls[0].Controls.OfType<WebBrowser>().FirstOrDefault();
                            // Controls[0] is the ad just added, since the panel was empty.
                            if (webView != null)
                            {
                                webView.IsWebBrowserContextMenuEnabled = false;
                            }
                            // Reset then Start makes the age count from this ad's creation.
                            ElapsedTimeSinceLastAdsRefresh.Reset();
                            ElapsedTimeSinceLastAdsRefresh.Start();
                        }
                        else
                        {
                            // The panel already holds an ad, so its browser is kept from
                            // navigating away on every pass.
                            var webView = PnlAds.Controls[0].Controls.OfType<WebBrowser>().FirstOrDefault();
                            if (webView != null)
                            {
                                webView.AllowNavigation = false;
                            }
                        }
                    }));

                }
                catch (Exception e)
                {
                    Logger.Instance.Warn($"Panel Ads Thread error = {e.Message}");
                }
                // Cancellation is only checked after this sleep, so a stop can take up to 30
                // seconds to end the loop.
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(SleepTimerSeconds));
            }
        }
    }
}
