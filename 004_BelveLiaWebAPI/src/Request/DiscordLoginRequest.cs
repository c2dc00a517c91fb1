using System;

namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Logs in with a Discord profile.
    /// </summary>
    public class DiscordLoginRequest
    {
        public string Id { get; set; }

        public string Username { get; set; }

        public string Discriminator { get; set; }

        public string AvatarHash { get; set; }

        public string JsonToken { get; set; }

        public DateTime RefreshDatetime { get; set; }
    }
}
