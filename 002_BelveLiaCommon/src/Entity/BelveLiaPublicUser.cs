/*
 * Describes a user's public profile, read from JSON with snake_case keys. It covers identity and
 * plan, ready and game state, server location fields, and nested xbox, discord and belvelia
 * objects, each of which stays null when the JSON omits it.
 */
using BelveLia.Common.Enums;
using Newtonsoft.Json;
using System;

namespace BelveLia.Common.Entity
{
    /// <summary>
    /// Object user packet
    /// </summary>
    public class BelveLiaPublicUser
    {
        [JsonProperty("public_id")]
        public string PublicId { get; set; }

        /// <summary>
        /// The user name
        /// </summary>
        [JsonProperty("username")]
        public string Username { get; set; }

        /// <summary>
        /// Plan, GameState and PlaystylePreference have no string converter attached, so by default
        /// they are written as numbers; reading accepts either a number or a member name.
        /// </summary>
        [JsonProperty("plan")]
        public BelveLiaPlanEnum Plan { get; set; }

        [JsonProperty("account_type")]
        public string AccountType { get; set; }

        /// <summary>
        /// This is nullable, so a missing or null server_id stays null instead of becoming 0.
        /// </summary>
        [JsonProperty("server_id")]
        public int? ServerId { get; set; }

        [JsonProperty("server_continent_name")]
        public string ServerContinentName { get; set; }

        [JsonProperty("server_continent_code")]
        public string ServerContinentCode { get; set; }

        [JsonProperty("server_country_name")]
        public string ServerCountryName { get; set; }


        [JsonProperty("server_region_name")]
        public string ServerRegionName { get; set; }

        [JsonProperty("server_city")]
        public string ServerCity { get; set; }


        [JsonProperty("ready")]
        public bool Ready { get; set; }

        [JsonProperty("game_state")]
        public SoTStateEnum GameState { get; set; }

        [JsonProperty("playstyle_preference")]
        public PlaystylePreferenceEnum PlaystylePreference { get; set; }

        [JsonProperty("xbox")]
        public XboxPublicInfo Xbox { get; set; }
        [JsonProperty("discord")]
        public DiscordPublicInfo Discord { get; set; }
        [JsonProperty("belvelia")]
        public BelveLiaPublicInfo BelveLia { get; set; }

    }
}
