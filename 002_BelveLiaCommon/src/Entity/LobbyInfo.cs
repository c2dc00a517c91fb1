using BelveLia.Common.JsonConverters;
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace BelveLia.Common.Entity
{
    /// <summary>
    /// Lobby summary as sent by the server. Count and MaxUsers are taken as given; nothing here
    /// checks one against the other.
    /// </summary>
    public class LobbyInfo
    {

        /// <summary>
        /// The lobby unique ID
        /// </summary>
        [JsonProperty("luid")]
        public string LobbyUid { get; set; }

        /// <summary>
        /// The lobby name
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }

        /// <summary>
        /// The private lobby type
        /// </summary>
        [JsonProperty("lobby_type")]
        public string LobbyType { get; set; }

        /// <summary>
        /// The number of players in the lobby
        /// </summary>
        [JsonProperty("count")]
        public int Count { get; set; }

        /// <summary>
        /// The lobby max user
        /// </summary>
        [JsonProperty("max_users")]
        public int MaxUsers { get; set; }

        /// <summary>
        /// The lobby owner
        /// </summary>
        [JsonProperty("owner_public_id")]
        public string PublicOwnerId { get; set; }

        /// <summary>
        /// The lobby owner name
        /// </summary>
        [JsonProperty("owner_name")]
        public string OwnerName { get; set; }

        /// <summary>
        /// The lobby owner picture
        /// </summary>
        [JsonProperty("owner_picture")]
        public string OwnerPicture { get; set; }

        /// <summary>
        /// The lobby logo base64 encoded
        /// </summary>
        [JsonProperty("logo")]
        [JsonConverter(typeof(BelveLia.Common.JsonConverters.ImageConverter))]
        public Image Logo { get; set; }

        /// <summary>
        /// The expiration
        /// </summary>
        [JsonProperty("expire")]
        public DateTime? Expire { get; set; }




    }
}
