/*
 * Shows an interstitial ad in a modal window whose close and minimise buttons stay hidden until a
 * ten-second countdown has run. ShowAds asks the embedded ad control to show the ad, waits two
 * seconds, then opens the window modally. Each Load starts a one-second timer whose handler
 * updates the countdown label through BeginInvoke; at zero it hides the label, reveals both
 * buttons and stops itself. The form is reused between calls, so ShowAds restores the countdown
 * and the locked title bar after the dialog returns. IsDisplayed stops a call made while the
 * dialog is open from opening it again; that call just asks the ad control to show the ad.
 */
using AdsJumboWinForm;
using BelveLia.Commun.Translate;
using BelveLia.Common;
using BelveLia.Common.Entity;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System;

namespace BelveLia
{
    public class FrmAds : Forms.Components.BorderlessFormBase
    {
        private String AdAppId = "YOUR_ADSJUMBO_APP_ID";

        public AppPreferences ApplicationPreferences { get; set; }
        public BelveLiaPrivateUser BelveLiaCurrentUser { get; set; }
        private SynchronizationContext uiContext;

        private bool IsDisplayed { get; set; } = false;

        private Forms.Components.TitleBar titleBar;

        private InterstitialAd interstitialAd;

        private System.Timers.Timer _timer = new System.Timers.Timer();
        /// <summary>
        /// Seconds left before the buttons appear; OnTimedEvent counts it down and ShowAds resets
        /// it to 10.
        /// </summary>
        private int _countdown = 10;
        private GlassyPanel glassyPanel1;
        private Label lblAdReason;
        private Label lblClosable;

        private IContainer components = null;

        public FrmAds(AppPreferences prefs)
        {
            InitializeComponent();

            ApplicationPreferences = prefs;

            InitFormLang();

            // Removes the first child of the ad control's own control collection, once, at
            // construction.
            interstitialAd.Controls.RemoveAt(0);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x02000000; // WS_EX_COMPOSITED
                return cp;
            }

        }

        private void InitFormLang()
        {
            this.titleBar.Title = Translator.GetTranslation("FrmAds.Title", ApplicationPreferences.Language);
            this.lblClosable.Text = string.Format(Translator.GetTranslation("FrmAds.lblClosable", ApplicationPreferences.Language), _countdown);
            lblAdReason.Text = Translator.GetTranslation("FrmAds.lblAdReason", ApplicationPreferences.Language);
        }

        public void ShowAds()
        {
            if (!IsDisplayed)
            {
                IsDisplayed = true;
                interstitialAd.ShowInterstitialAd(AdAppId);

                // Gives the ad two seconds to start before the window opens; the calling thread is
                // blocked meanwhile.
                System.Threading.Thread.Sleep(TimeSpan.FromSeconds(2));

                this.ShowDialog();

                IsDisplayed = false;

                // The next showing counts down from ten again, its title bar hiding the close and
                // minimise buttons when it loads.
                _countdown = 10;
                InitFormLang();
                lblClosable.Show();
                titleBar.Closable = Forms.Components.BoolEnum.False;
                titleBar.Minimizable = Forms.Components.BoolEnum.False;
            }
            else
            {
                interstitialAd.ShowInterstitialAd(AdAppId);
            }
        }

        private void FrmAds_Load(object sender, EventArgs e)
        {
            // System.Timers.Timer raises Elapsed on a thread-pool thread, so every control change
            // goes through BeginInvoke. Load runs at each showing, so the handler is attached once.
            _timer.Elapsed -= OnTimedEvent;
            _timer.Elapsed += OnTimedEvent;
            _timer.Interval = 1000; // Intervalle d'une seconde
            _timer.Enabled = true;
        }

        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            lblClosable.BeginInvoke(new Action(() =>
            {
                lblClosable.Text = string.Format(Translator.GetTranslation("FrmAds.lblClosable", ApplicationPreferences.Language), _countdown);
            }));

            // Trace: the first tick shows 10 and leaves 9, and the tenth shows 1 and leaves 0, so
            // the buttons appear about ten seconds after Load.
            _countdown--;
            if (_countdown <= 0)
            {
                lblClosable.BeginInvoke(new Action(() =>
                {
                    lblClosable.Hide();
                }));

                titleBar.BeginInvoke(new Action(() =>
                {
                    titleBar.ShowClosable();
                    titleBar.ShowMinimizable();
                }));

                // With the timer stopped, the next Load setting Enabled to true is what restarts
                // the countdown.
                _timer.Enabled = false;
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
                _timer.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAds));
            this.interstitialAd = new AdsJumboWinForm.InterstitialAd();
            this.lblClosable = new System.Windows.Forms.Label();
            this.glassyPanel1 = new GlassyPanel();
            this.lblAdReason = new System.Windows.Forms.Label();
            this.titleBar = new BelveLia.Forms.Components.TitleBar();
            this.glassyPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // interstitialAd
            // 
            this.interstitialAd.ApplicationId = null;
            this.interstitialAd.BackColor = System.Drawing.Color.Black;
            this.interstitialAd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.interstitialAd.Location = new System.Drawing.Point(0, 40);
            this.interstitialAd.Name = "interstitialAd";
            this.interstitialAd.Size = new System.Drawing.Size(1043, 826);
            this.interstitialAd.TabIndex = 11;
            this.interstitialAd.Visible = false;
            // 
            // lblClosable
            // 
            this.lblClosable.BackColor = System.Drawing.Color.Transparent;
            this.lblClosable.Font = new System.Drawing.Font("Calibri", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblClosable.ForeColor = System.Drawing.Color.White;
            this.lblClosable.Location = new System.Drawing.Point(470, 9);
            this.lblClosable.Name = "lblClosable";
            this.lblClosable.Size = new System.Drawing.Size(561, 24);
            this.lblClosable.TabIndex = 13;
            this.lblClosable.Text = "lblClosable";
            this.lblClosable.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // glassyPanel1
            // 
            this.glassyPanel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.glassyPanel1.Controls.Add(this.lblAdReason);
            this.glassyPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassyPanel1.Location = new System.Drawing.Point(0, 819);
            this.glassyPanel1.Name = "glassyPanel1";
            this.glassyPanel1.Opacity = 50;
            this.glassyPanel1.Size = new System.Drawing.Size(1043, 47);
            this.glassyPanel1.TabIndex = 12;
            // 
            // lblAdReason
            // 
            this.lblAdReason.BackColor = System.Drawing.Color.Red;
            this.lblAdReason.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAdReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.lblAdReason.ForeColor = System.Drawing.Color.White;
            this.lblAdReason.Location = new System.Drawing.Point(0, 0);
            this.lblAdReason.Name = "lblAdReason";
            this.lblAdReason.Size = new System.Drawing.Size(1043, 47);
            this.lblAdReason.TabIndex = 0;
            this.lblAdReason.Text = "lblAdReason";
            this.lblAdReason.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // titleBar
            // 
            this.titleBar.BackColor = System.Drawing.Color.Transparent;
            this.titleBar.Closable = BelveLia.Forms.Components.BoolEnum.False;
            this.titleBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleBar.Icon = global::BelveLia.Properties.Resources.belvelia_butimage;
            this.titleBar.Location = new System.Drawing.Point(0, 0);
            this.titleBar.Maximizable = BelveLia.Forms.Components.BoolEnum.False;
            this.titleBar.Minimizable = BelveLia.Forms.Components.BoolEnum.False;
            this.titleBar.Name = "titleBar";
            this.titleBar.Size = new System.Drawing.Size(1043, 40);
            this.titleBar.TabIndex = 9;
            this.titleBar.TabStop = false;
            this.titleBar.Title = "lblTitle";
            // 
            // FrmAds
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(1043, 866);
            this.Controls.Add(this.lblClosable);
            this.Controls.Add(this.glassyPanel1);
            this.Controls.Add(this.interstitialAd);
            this.Controls.Add(this.titleBar);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 0);
            this.Name = "FrmAds";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BelveLia";
            this.Load += new System.EventHandler(this.FrmAds_Load);
            this.glassyPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
