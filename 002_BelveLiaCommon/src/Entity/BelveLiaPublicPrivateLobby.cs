/*
 * Two lobby shapes that share the luid and private_hash keys. PersistentPrivateLobby holds only
 * the id and hash, while PrivateLobby carries full details, including a logo decoded by
 * ImageConverter.
 */
using BelveLia.Common.JsonConverters;
using Newtonsoft.Json;
using System;
using System.Drawing;

namespace BelveLia.Common.Entity
{
    public class PersistentPrivateLobby
    {
        /// <summary>
        /// This property is write-only. Newtonsoft fills LobbyUid from luid when reading, but a
        /// property with no getter is never written, and LobbyUid itself is ignored, so serialized
        /// output carries only private_hash.
        /// </summary>
        [JsonProperty("luid")]
        public string IgnoreOnSerializingSetter { set { LobbyUid = value; } }

        [JsonIgnore]
        public string LobbyUid { get; set; }

        [JsonProperty("private_hash")]
        public string PrivateHash { get; set; }
    }

    public class PrivateLobby
    {
        [JsonProperty("luid")]
        public string LobbyUid { get; set; }

        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("private_hash")]
        public string PrivateHash { get; set; }

        [JsonProperty("lobby_type")]
        public string LobbyType { get; set; }
        
        [JsonProperty("logo")]
        [JsonConverter(typeof(BelveLia.Common.JsonConverters.ImageConverter))]
        public Image Logo { get; set; }
        
        [JsonProperty("creation_datetime")]
        public DateTime CreationDatetime { get; set; }

    }
}
