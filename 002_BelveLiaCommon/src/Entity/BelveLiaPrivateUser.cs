/*
 * Models a user record with a nested login token and private lobby. Properties without a
 * JsonProperty name keep their C# names as JSON keys, while PlaystylePreference maps to a
 * snake_case key. Lobby and both network endpoints are marked JsonIgnore, so they live only in
 * memory and are neither read from nor written to JSON.
 */
using BelveLia.Common.Enums;
using BelveLia.Common.JsonConverters;
using Newtonsoft.Json;
using System;
using System.Net;

namespace BelveLia.Common.Entity
{
    public class BelveLiaPrivateUser
    {
        public string UserUid { get; set; }
        public string PublicId { get; set; }
        public string AccountType { get; set; }
        public string DisplayName { get; set; }
        public string Avatar { get; set; }
        public bool Ready { get; set; }
        public DateTime CreationDatetime { get; set; }
        public DateTime LastTimeOnline { get; set; }
        public bool Blocked { get; set; }
        public SoTStateEnum GameState { get; set; }
        public LoginToken LoginToken { get; set; }
        public PrivateLobby PrivateLobby { get; set; }
        public BelveLiaPlanEnum Plan { get; set; }

        [JsonProperty("playstyle_preference")]
        public PlaystylePreferenceEnum PlaystylePreference { get; set; }

        [JsonIgnore]
        public LobbyInfo Lobby { get; set; }


        [JsonIgnore]
        public IPEndPoint LocalEndpoint { get; set; }
        [JsonIgnore]
        public IPEndPoint RemoteEndpoint { get; set; }




    }
}
