/*
 * Holds user settings for JSON. Each enum setting is written by member name rather than by number,
 * so renaming a member breaks reading values saved under the old name.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using BelveLia.Common.Enums;

namespace BelveLia.Common
{
    public class AppPreferences
    {

        [JsonConverter(typeof(StringEnumConverter))]
        public LanguageEnum Language { get; set; }

        [JsonConverter(typeof(StringEnumConverter))]
        public SwitchEnum EnableSound { get; set; }

        public bool UseHttps { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public ServerDetectionMethodEnum ServerDetectionMethod { get; set; }


    }
}
