/*
 * Stored by name in JSON. VanaraUDPHelper has value 4, which leaves 2 and 3 unnamed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveLia.Common.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum ServerDetectionMethodEnum
    {
        Undefined,
        NetstatUDPHelper,
        VanaraUDPHelper = 4
    }
}
