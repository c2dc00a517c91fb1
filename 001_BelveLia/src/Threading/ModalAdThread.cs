using BelveLia.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
namespace BelveLia.Threading
{
    public class ModalAdThread : BaseThread
    {
        public DateTime LastExec { get { return _lastExec; } set { SetPropertyField("LastExec", ref _lastExec, value); } }
        private DateTime _lastExec;
        private AppPreferences ApplicationPreferences { get; set; }
        /// <summary>
        /// Static, so constructing another instance replaces the form shared by all instances.
        /// </summary>
        internal static FrmAds FrmAds;

        int MinutesToRefresh = 30;// minutes
        public ModalAdThread(AppPreferences prefs)
        {
            this.ApplicationPreferences = prefs;
            FrmAds = new FrmAds(ApplicationPreferences);

            // This sets the culture of the thread running the constructor, not of the thread that
            // later runs the loop.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("en-us");
        }

        // Method that gets called every thread loop iteration where you can make your thread work
        protected override void ThreadContinousLoop()
        {
            while (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
            {
                #region Modal Ad
                // Stamped before the wait, so it marks the start of each refresh period; the time
                // always differs, so every pass raises PropertyChanged.
                LastExec = DateTime.Now;
                // Cancellation is only checked after this returns, so stopping can take up to 30
                // minutes.
                Thread.Sleep(TimeSpan.FromMinutes(MinutesToRefresh));
                #endregion
            }
        }
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void SetPropertyField<T>(string propertyName, ref T field, T newValue)
        {
            // PropertyChanged is raised only when the value actually changes.
            if (!EqualityComparer<T>.Default.Equals(field, newValue))
            {
                field = newValue;
                OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
            }
        }

    }
}
