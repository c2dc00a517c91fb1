/*
 * Polls the web API for the lobby list in a background loop until cancellation is requested,
 * waiting 20 seconds between attempts. Each request sends the private lobby ids in
 * UserRegisteredPrivateLobby. A non-null response replaces Lobbies and then fires the tab
 * callback. Errors are logged as warnings and the loop carries on.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using BelveLia.Common;
using BelveLia.Common.Entity;
using BelveLia.WebAPI;
using BelveLia.WebAPI.Request;
using BelveLia.WebAPI.Response;

namespace BelveLia.Threading
{
    public class LobbiesThread : BaseThread
    {
        public delegate void CallBackFunction();

        public CallBackFunction TabsCallBackFunction;
        private AppPreferences ApplicationPreferences { get; set; }
        public List<LobbyInfo> Lobbies { get; set; }
        public List<string> UserRegisteredPrivateLobby { get; set; } = new List<string>();

        private int SecondsToRefresh = 20;

        public LobbiesThread(AppPreferences prefs, BelveLiaPrivateUser user, CallBackFunction callback)
        {
            ApplicationPreferences = prefs;

            TabsCallBackFunction = callback;
        }

        protected override void ThreadContinousLoop()
        {
            while (!ThreadCancellationTokenSource.Token.IsCancellationRequested)
            {
                try
                {
                    // The list object itself is passed, so ids added to UserRegisteredPrivateLobby
                    // between polls are sent on the next request.
                    LobbiesRequest lobbiesRequest = new LobbiesRequest() { PrivateLobbies = UserRegisteredPrivateLobby };
                    var lobbiesResponse = BelveLiaWebApi.GetLobbies(ApplicationPreferences, lobbiesRequest);

                    if (lobbiesResponse != null)
                    {
                        Lobbies = lobbiesResponse.Lobbies;
                        // The callback runs on the thread executing this loop, right after Lobbies
                        // has been replaced.
                        TabsCallBackFunction?.Invoke();
                    }
                }
                catch (Exception e)
                {
                    Common.Logger.Instance.Warn($"Lobbies Thread error = {e.Message}");
                }
                // The sleep also follows a failed or null response, so a failing call is retried
                // after the same delay. Cancellation is only seen once the sleep ends.
                Thread.Sleep(SecondsToRefresh * 1000);
            }
        }
    }
}
