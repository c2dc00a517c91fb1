/*
 * Small holder types. The discord and xbox objects are nested in a public user's JSON and use
 * snake_case keys. The lobby id-and-hash pair and the server location have no JSON attributes, so
 * they keep their property names as keys.
 */
using Newtonsoft.Json;

namespace BelveLia.Common.Entity
{
    public class DiscordPublicInfo
    {
        [JsonProperty("username")]
        public string Username { get; set; }

        [JsonProperty("avatar_url")]
        public string AvatarUrl { get; set; }

    }

    public class PrivateLobbyInfo
    {
        public string PrivateLobbyUniqueID { get; set; }
        public string PrivateLobbyHash { get; set; }
    }
   
    public class ServerLocationInfo
    {
        public string ContinentName { get; set; }
        public string ContinentCode { get; set; }
        public string CountryName { get; set; }
        public string RegionName { get; set; }
        public string City { get; set; }
    }


    public class XboxPublicInfo
    {
        [JsonProperty("gamertag")]
        public string Gamertag { get; set; }

        [JsonProperty("avatar_url")]
        public string AvatarUrl { get; set; }
    }
}
