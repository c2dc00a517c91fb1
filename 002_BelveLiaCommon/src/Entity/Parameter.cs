/*
 * Models a named parameter with one nullable slot per value kind, keyed by camelCase JSON names. A
 * slot that is absent or null in the JSON stays null, and JsonValue is held as an unparsed string.
 */
using Newtonsoft.Json;

namespace BelveLia.Common.Entity
{
    public class Parameter
    {
        [JsonProperty("id")]
        public int Id { get; set; }

        [JsonProperty("parameterName")]
        public string ParameterName { get; set; }

        [JsonProperty("intValue")]
        public int? IntValue { get; set; }

        [JsonProperty("decimalValue")]
        public decimal? DecimalValue { get; set; }

        [JsonProperty("stringValue")]
        public string StringValue { get; set; }

        [JsonProperty("boolValue")]
        public bool? BoolValue { get; set; }

        [JsonProperty("jsonValue")]
        public string JsonValue { get; set; }
    }
}
