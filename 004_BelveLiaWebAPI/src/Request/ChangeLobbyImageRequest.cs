using Newtonsoft.Json;
using System.Drawing;

namespace BelveLia.WebAPI.Request
{
    /// <summary>
    /// Gives the user's private lobby a new logo, sent as base64.
    /// </summary>
    public class ChangeLobbyImageRequest
    {
        public string UserUid { get; set; }

        public string LobbyUid { get; set; }

        [JsonConverter(typeof(BelveLia.Common.JsonConverters.ImageConverter))]
        public Image Image { get; set; }
    }
}
