/*
 * Supported UI languages, read and written in JSON by member name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace BelveLia.Common.Enums
{
    [JsonConverter(typeof(StringEnumConverter))]
    public enum LanguageEnum
    {
        English,
        Français,
        Española
    }
}
