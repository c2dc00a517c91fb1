/*
 * Sends a keep-alive request carrying the user's UserUid to the web API every 20 seconds until
 * cancelled. A failed call is logged as a warning, and the next pass tries again.
 */
using System;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;

namespace BelveLia.Threading
{
    public class KeepAliveThread : BaseThread
    {
        private int SecondsToRefresh = 20;
        public CallBackFunction TabsCallBackFunction;
        private AppPreferences _prefs;
        private BelveLiaPrivateUser _user;
        
        public KeepAliveThread(AppPreferences prefs, BelveLiaPrivateUser user,
            CallBackFunction callback)
        {
            TabsCallBackFunction = callback;
            _prefs = prefs;
            _user = user;
        }
        
        protected override void ThreadContinousLoop()
        {
            while (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
            {
                try
                {
                    // A new request is built on every pass from the same user object, so a changed
                    // UserUid goes out on the next pass.
                    var request = new BaseRequest()
                    {
                        UserUid = _user.UserUid
                    };
                    BelveLiaWebApi.KeepAlive(_prefs, request);
                }
                catch (Exception e)
                {
                    Logger.Instance.Warn($"KeepAlive Thread error = {e.Message}");
                }
                // 20 seconds in milliseconds: 20 * 1000 = 20000. Cancellation is checked only
                // after this wait.
                System.Threading.Thread.Sleep(SecondsToRefresh * 1000);
            }
        }
        
        // callback declaration
        public delegate void CallBackFunction();
    }
}
