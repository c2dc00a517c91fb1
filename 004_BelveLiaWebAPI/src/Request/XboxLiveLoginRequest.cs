using System;

namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Logs in with an Xbox Live profile.
    /// </summary>
    public class XboxLiveLoginRequest
    {
        public string XboxUid { get; set; }

        public string Gamertag { get; set; }

        public string AvatarUrl { get; set; }

        public string JsonToken { get; set; }

        public DateTime RefreshDatetime { get; set; }
    }
}
