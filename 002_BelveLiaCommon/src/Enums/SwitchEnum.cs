/*
 * On/Off flag stored by name. On is zero, so it is the default.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveLia.Common.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum SwitchEnum
    {
        On,
        Off
    }
}
