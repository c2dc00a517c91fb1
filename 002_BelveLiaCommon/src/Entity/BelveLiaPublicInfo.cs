using Newtonsoft.Json;

namespace BelveLia.Common.Entity
{
    /// <summary>
    /// The nested "belvelia" object of a public user.
    /// </summary>
    public class BelveLiaPublicInfo
    {
        [JsonProperty("display_name")]
        public string DisplayName { get; set; }

        /// <summary>
        /// Base 64 image
        /// </summary>
        [JsonProperty("avatar_base64")]
        public string AvatarBase64 { get; set; }
    }
}
